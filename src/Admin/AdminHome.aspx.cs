/*
 * Admin login page. When Session["Admin"] is empty it shows a modal login popup. A successful
 * check stores the typed user name in that session key, which the other admin pages test, and then
 * reloads this page so the popup no longer appears.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_AdminHome : System.Web.UI.Page
{
    Pservice PS = new Pservice();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] == null)
        {
           
            ModalPopupExtender1.Show();
            btnLogin.Focus();
        }
    }
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        PS.UserName = txtUName.Text;
        PS.Password = txtPass.Text;

        if (PS.CheckAdminLogin(PS) == true)
        {
            Session["Admin"] = txtUName.Text;
            // Redirecting instead of rendering makes Page_Load run again with the session set, so
            // the popup is skipped.
            Response.Redirect("AdminHome.aspx");
        }
        else
        {
        lblError.Text = "Invalid UserName or Password.!!!";
        }
    }
    protected void lnkForgetPass_Click(object sender, EventArgs e)
    {
        lblError.Text = "";
        ModalPopupExtender1.Show();
        lblError.Text = PS.GetAdminPass(txtUName.Text);
    }
}
