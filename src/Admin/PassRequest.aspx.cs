/*
 * Lists password reset requests. A "Reset" command sets a new eight-character password for the
 * employee, shows it on the page for the admin to pass on, marks the request approved and rebinds
 * the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_PassRequest : System.Web.UI.Page
{
    Pservice PS = new Pservice();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] == null)
        {
            Response.Redirect("AdminHome.aspx");
        }
        if (!IsPostBack)
        {
            FillGridRequest();
        }
    }

    private void FillGridRequest()
    {
        GridView1.DataSource = PS.GetPassRequest();
        GridView1.DataBind();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Reset")
        {
            PS.EmpID = Convert.ToInt16(e.CommandArgument);
            // GUID format "N" gives 32 hexadecimal digits with no hyphens, and the first eight
            // become the password, e.g. "3f2a9c1b".
            PS.Password = Guid.NewGuid().ToString("N").Substring(0, 8);
            PS.ResetPass(PS.EmpID, PS.Password);
            lblPass.Text = "New Password of Employee " + PS.EmpID + ": " + PS.Password;
            // Approval is recorded only after the password has been reset, and the rebound grid
            // then reflects the approval.
            PS.RequestApproved(PS.EmpID);
            FillGridRequest();
            
        }
    }
}
