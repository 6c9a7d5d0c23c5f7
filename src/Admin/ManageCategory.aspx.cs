/*
 * Edits the category list in place in a GridView. A text box in the header row adds new
 * categories, and the Edit, Update and Cancel events move the grid's EditIndex. After each change
 * the grid is rebound from GetAllCategories, so it shows the stored data and the new edit state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_ManageCategory : System.Web.UI.Page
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
            FillGridCategory();
        }
    }

    private void FillGridCategory()
    {
        GridView1.DataSource = PS.GetAllCategories();
        GridView1.DataBind();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Add")
        {
            // The new name is read from TextBox1, a control in the header template, not in a data
            // row.
            PS.CatName = ((TextBox)GridView1.HeaderRow.FindControl("TextBox1")).Text;
            PS.InsertNewCategory(PS);
            FillGridCategory();
        }
    }
    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Setting EditIndex alone does not redraw anything; rebinding renders the chosen row with
        // its edit template.
        GridView1.EditIndex = e.NewEditIndex;
        FillGridCategory();
    }
    protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 leaves every row in read-only display.
        GridView1.EditIndex = -1;
        FillGridCategory();
    }
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // DataKeys[e.RowIndex] gives the key of the edited row, parsed as Int16.
        PS.CatID =Convert.ToInt16(GridView1.DataKeys[e.RowIndex].Value);
        PS.CatName = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox2")).Text;
        PS.UpdateCategory(PS);
        GridView1.EditIndex = -1;
        FillGridCategory();
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
}
