/*
 * Admin password change page shown inside a modal popup. Page_Load runs on every request,
 * postbacks included: it sets the user name from the session and reopens the popup, or redirects
 * when there is no session. Button1 accepts the old password only if GetAdminData returns at least
 * one row for that name and password, and then stores the new one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Profile : System.Web.UI.Page
{
    
    Pservice PS = new Pservice();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            // Because this also runs on postbacks, the user name always comes from the session and
            // never from anything typed into the box.
            txtUName.Text = Session["Admin"].ToString();
            ModalPopupExtender1.Show();
        }
        else
        {
            Response.Redirect("AdminHome.aspx");
        }
        
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        PS.UserName = txtUName.Text;
        PS.Password = txtOPass.Text;
        if (PS.GetAdminData(PS).Rows.Count > 0)
        {
            PS.UserName = txtUName.Text;
            // The same Pservice instance is reused: only Password is replaced, with the new value,
            // before ChangeAdminPassword reads it.
            PS.Password = txtNPass.Text;
            PS.ChangeAdminPassword(PS);
            lblError.Text = "Password Changed....";
        }
        else
        {
            lblError.Text = "Please Enter Correct Old Password.....";
        }

    }
    
}
