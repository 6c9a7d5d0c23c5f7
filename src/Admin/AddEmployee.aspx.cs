/*
 * Admin page for adding and editing employees through one form whose submit button switches role
 * by its text. On first load it binds the employee grid. A grid "Change" command copies one
 * employee's row into the form, stores that EmpID in the button's CommandArgument and relabels the
 * button "Update Details", so the next submit updates instead of inserting. One Pservice instance
 * carries the form values as properties and is also passed to its own insert and update methods.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_AddEmployee : System.Web.UI.Page
{
    Pservice PS = new Pservice();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with only a URL ends the current request, so visitors without an admin
        // session never reach the grid binding below.
        if (Session["Admin"] == null)
        {
            Response.Redirect("AdminHome.aspx");
        }
        // The grid is bound only on the first GET; on postbacks its rows come back from view state
        // until a handler rebinds it.
        if (!IsPostBack)
        {
            FillGridEmp();
        }

    }
    private void FillGridEmp()
    {
        GridEmployee.DataSource = PS.GetAllEmployee();
        GridEmployee.DataBind();
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // The button text is the mode flag. After an insert the text is still "Submit", so the
        // second test fails and control falls through to rebind the grid.
        if (btnSubmit.Text == "Submit")
        {
            PS.FirstName = txtfname.Text;
            PS.LastName = txtlname.Text;
            PS.Gender = rdoGender.SelectedItem.Text;
            PS.UserName = txtUname.Text;
            PS.Password = txtPass.Text;
            PS.IsActive = chkStatus.Checked;
            PS.InsertNewEmployee(PS);
        }
        if (btnSubmit.Text == "Update Details")
        {
            // Convert.ToInt16 throws on an empty argument or on ids above 32767.
            PS.EmpID = Convert.ToInt16(btnSubmit.CommandArgument);
            PS.FirstName = txtfname.Text;
            PS.LastName = txtlname.Text;
            PS.Gender = rdoGender.SelectedItem.Text;
            PS.UserName = txtUname.Text;
            PS.Password = txtPass.Text;
            PS.IsActive = chkStatus.Checked;
            PS.UpdateEmployeeDetails(PS);
            // The button is reset before the redirect, and the redirect reloads the page fresh,
            // which clears the form; FillGridEmp below is not reached on this path.
            btnSubmit.Text = "Submit";
            btnSubmit.CommandArgument = "";
            btnCancel.Visible = false;
            Response.Redirect("AddEmployee.aspx");
        }
        FillGridEmp();
    }
    protected void GridEmployee_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Change")
        {
            // Rows[0] is read without a row count check, so an id with no matching row throws.
            DataTable dt = PS.GetEmployeeDetails(Convert.ToInt16(e.CommandArgument.ToString()));

            txtfname.Text = dt.Rows[0]["Fname"].ToString();
            txtlname.Text = dt.Rows[0]["Lname"].ToString();
            txtUname.Text = dt.Rows[0]["UserName"].ToString();
            txtPass.Text = dt.Rows[0]["Password"].ToString();
            // The stored value must read as "True" or "False" (any case) for Convert.ToBoolean to
            // accept it.
            chkStatus.Checked = Convert.ToBoolean(dt.Rows[0]["IsActive"].ToString());
            // The gender is matched by list item text, not by value, so the stored text must equal
            // a radio item's text exactly.
            foreach (ListItem l in rdoGender.Items)
            {
                if (l.Text == dt.Rows[0]["Gender"].ToString())
                {
                    l.Selected = true;
                }
            }

            // The id kept in CommandArgument survives the postback in view state and is read back
            // by the update branch.
            btnSubmit.CommandArgument = dt.Rows[0]["EmpID"].ToString();
            btnSubmit.Text = "Update Details";
            btnCancel.Visible = true;
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AddEmployee.aspx");
    }
}
