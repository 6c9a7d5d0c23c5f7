// Stand-in for the ModalPopupExtender of AjaxControlToolkit, which NuGet does not serve here. Server side
// only: the popup control is rendered always, and displayed only in the response to a request in which
// Show() was called and Hide() was not called after it.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        bool shown;

        public string PopupControlID { get; set; }

        public void Show() { shown = true; }

        public void Hide() { shown = false; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ((WebControl)NamingContainer.FindControl(PopupControlID)).Style["display"] = shown ? "block" : "none";
        }
    }
}
