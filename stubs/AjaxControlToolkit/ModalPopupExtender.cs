// Stand-in for the ModalPopupExtender of AjaxControlToolkit, which NuGet does not serve here. Server side
// only: the popup is displayed only in the answer to a request that called Show() and no Hide() after it.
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
