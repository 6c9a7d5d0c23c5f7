/*
 * Edits subcategories in place in a GridView. The header row holds a category dropdown and a text
 * box for adding new rows. FillGridSubCat rebinds the grid and then refills the header dropdown,
 * since binding rebuilds the header row's controls. Editing fills the edit row's category dropdown
 * and preselects the row's current category by its text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_ManageSubCat : System.Web.UI.Page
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
            FillGridSubCat();
        }
    }
    private void FilldrpCategory()
    {
        DropDownList drpCategory = (DropDownList)GridView1.HeaderRow.FindControl("DropDownList2");
        drpCategory.DataSource = PS.GetAllCategories();
        drpCategory.DataTextField = "CatName";
        drpCategory.DataValueField = "CatID";
        drpCategory.DataBind();
        
    }
    private void FillGridSubCat()
    {
        GridView1.DataSource = PS.GetAllSubCategories();
        GridView1.DataBind();
        // This must follow DataBind; a dropdown filled before binding would be replaced by the
        // freshly built header row.
        FilldrpCategory();
    }
    protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView1.EditIndex = -1;
        FillGridSubCat();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Add")
        {
            // The header dropdown has no placeholder, so the first category is used unless another
            // is chosen.
            PS.CatID = Convert.ToInt16(((DropDownList)GridView1.HeaderRow.FindControl("DropDownList2")).SelectedItem.Value);
            PS.SubCatName = ((TextBox)GridView1.HeaderRow.FindControl("TextBox2")).Text;
            PS.InsertNewSubCategory(PS);
            FillGridSubCat();

        }
    }
    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The category text is captured from the row's display template before rebinding; after
        // the rebind that row uses its edit template. The Label object keeps its text.
        Label lblT = (Label)GridView1.Rows[e.NewEditIndex].FindControl("Label3");

        GridView1.EditIndex = e.NewEditIndex;
        FillGridSubCat();
        // After the rebind, this index refers to the row now rendered for editing.
        DropDownList drpC = (DropDownList)GridView1.Rows[e.NewEditIndex].FindControl("DropDownList1");
        drpC.DataSource = PS.GetAllCategories();
        drpC.DataTextField = "CatName";
        drpC.DataValueField = "CatID";
        drpC.DataBind();
        // The category is matched by display text; with no match, the first category stays
        // selected.
        foreach (ListItem l in drpC.Items)
        {
            if (l.Text == lblT.Text)
            {
                l.Selected = true;
            }
        }
    }
    protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The subcategory key comes from DataKeys, and the new category and name come from the
        // edit row's controls.
        PS.SubCatID = Convert.ToInt16(GridView1.DataKeys[e.RowIndex].Value);
        PS.CatID = Convert.ToInt16(((DropDownList)GridView1.Rows[e.RowIndex].FindControl("DropDownList1")).SelectedItem.Value);
        PS.SubCatName = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("TextBox1")).Text;
        PS.UpdateSubCategory(PS);
        GridView1.EditIndex = -1;
        FillGridSubCat();
    }
}
