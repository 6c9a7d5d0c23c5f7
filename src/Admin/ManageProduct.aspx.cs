/*
 * Admin product page. A form with cascading category and subcategory dropdowns and an image upload
 * inserts new products, and a grid lists them. A "Show" command opens a DetailsView in a modal
 * popup for viewing and editing one product. The chosen product id is kept in ViewState["PID"]
 * across postbacks, so FillDetails can rebind after every mode change or update. Handlers that
 * should leave the popup open call ModalPopupExtender1.Show() again after their postback.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_ManageProduct : System.Web.UI.Page
{
    Pservice PS = new Pservice();
    /// <summary>
    /// Accepts a name with no backslash that ends in .jpg, .jpeg, .gif or .png in any case.
    /// "Milk.PNG" and "a.b.gif" match; "C:\x.png" and "photo.bmp" do not.
    /// </summary>
    static readonly Regex ImageName = new Regex(@"^[^\\]+\.(jpe?g|gif|png)$", RegexOptions.IgnoreCase);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] == null)
        {
            Response.Redirect("AdminHome.aspx");
        }
        if (!IsPostBack)
        {
            FillCategoryList();
            FillGridProduct();

        }
    }
    private void FillGridProduct()
    {
        GridView1.DataSource = PS.GetAllProducts();
        GridView1.DataBind();
    }
    private void FillCategoryList()
    {

        drpCategory.DataSource = PS.GetAllCategories();
        drpCategory.DataTextField = "CatName";
        drpCategory.DataValueField = "CatID";
        drpCategory.DataBind();
        // The placeholder is inserted after DataBind so binding does not wipe it. It carries the
        // value "0", which drpCategory_SelectedIndexChanged passes on as category 0.
        ListItem l = new ListItem();
        l.Value = "0";
        l.Text = "Select Category";
        drpCategory.Items.Insert(0, l);
    }
    protected void drpCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        drpSubCat.DataSource = PS.GetSubCatbyCat(Convert.ToInt16(drpCategory.SelectedItem.Value));
        drpSubCat.DataTextField = "SubCatName";
        drpSubCat.DataValueField = "SubCatID";
        drpSubCat.DataBind();
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // With no file chosen, the handler does nothing and shows no message.
        if (fpProductImage.HasFile)
        {
            // Both the browser-reported content type and the file name pattern must pass.
            if ((fpProductImage.PostedFile.ContentType == "image/jpeg" || fpProductImage.PostedFile.ContentType == "image/gif" || fpProductImage.PostedFile.ContentType == "image/png") && ImageName.IsMatch(fpProductImage.FileName))
            {
                // drpSubCat stays empty until a category has been picked, so SelectedItem is null
                // here.
                if (drpSubCat.SelectedItem == null)
                {
                    lblErrorProduct.Text = "Please Select SubCategory..";
                    return;
                }
                PS.SubCatID = Convert.ToInt16(drpSubCat.SelectedItem.Value);
                PS.ProductName = txtProductName.Text;
                PS.Price = Convert.ToDecimal(txtPrice.Text);
                // The relative path is stored as the product's image URL and is also resolved by
                // Server.MapPath against this page's folder; "milk.png" ends up in
                // Admin/ProductImages. The file is saved before quantity and dates are parsed, so
                // a format error below leaves the file on disk without a product row.
                PS.ProductImage = "../Admin/ProductImages/" + fpProductImage.FileName;
                fpProductImage.SaveAs(Server.MapPath(PS.ProductImage));
                PS.QTY = Convert.ToInt16(txtQTY.Text);
                PS.MFGDate = Convert.ToDateTime(txtMFGDate.Text);
                PS.EXPDate = Convert.ToDateTime(txtEXPDate.Text);
                PS.InStock = chkInStock.Checked;
                PS.InsertNewProduct(PS);
                FillGridProduct();
                lblErrorProduct.Text = "Product Inserted..";
            }
            else
            {
                lblErrorProduct.Text = "Please Select Image File to Upload..";
            }
        }
    }

    /// <summary>
    /// ViewState["PID"] must already hold an id from a "Show" command; otherwise ToString() is
    /// called on null.
    /// </summary>
    public void FillDetails()
    {
        DetailsView1.DataSource = PS.GetProductDetails(Convert.ToInt16(ViewState["PID"].ToString()));
        DetailsView1.DataBind();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Show")
        {
            ViewState["PID"] = e.CommandArgument;
            FillDetails();
            ModalPopupExtender1.Show();
        }

    }
    protected void DetailsView1_ModeChanging(object sender, DetailsViewModeEventArgs e)
    {
        // The labels start empty, so if the view was not read-only, no dropdown item matches
        // below.
        Label lblPrevCat = new Label();
        Label lblPrevSub = new Label();

        // The current category and subcategory names are read from the read-only template now,
        // because ChangeMode and the rebind replace those labels with edit controls. The captured
        // Label objects keep their text.
        if (DetailsView1.CurrentMode == DetailsViewMode.ReadOnly)
        {
            lblPrevCat = (Label)DetailsView1.FindControl("Label5");
            lblPrevSub = (Label)DetailsView1.FindControl("Label6");

        }

        DetailsView1.ChangeMode(e.NewMode);
        FillDetails();

        if (DetailsView1.CurrentMode == DetailsViewMode.Edit)
        {
            DropDownList drpC = (DropDownList)DetailsView1.FindControl("DropDownList1");
            drpC.DataSource = PS.GetAllCategories();
            drpC.DataTextField = "CatName";
            drpC.DataValueField = "CatID";
            drpC.DataBind();

            // The category is preselected by display text; if nothing matches, SelectedItem falls
            // back to the first item.
            foreach (ListItem l in drpC.Items)
            {
                if (l.Text == lblPrevCat.Text)
                {
                    l.Selected = true;
                }
            }

            DropDownList drpSC = (DropDownList)DetailsView1.FindControl("DropDownList2");
            // Subcategories are loaded for whichever category ended up selected, then preselected
            // by the earlier subcategory text.
            drpSC.DataSource = PS.GetSubCatbyCat(Convert.ToInt16(drpC.SelectedItem.Value));
            drpSC.DataTextField = "SubCatName";
            drpSC.DataValueField = "SubCatID";
            drpSC.DataBind();

            foreach (ListItem l in drpSC.Items)
            {
                if (l.Text == lblPrevSub.Text)
                {
                    l.Selected = true;
                }
            }



        }
        ModalPopupExtender1.Show();

    }
    /// <summary>
    /// Cascades the subcategory list inside the DetailsView edit template when its category
    /// changes, and keeps the popup open.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList drpC = (DropDownList)DetailsView1.FindControl("DropDownList1");
        DropDownList drpSC = (DropDownList)DetailsView1.FindControl("DropDownList2");

        drpSC.DataSource = PS.GetSubCatbyCat(Convert.ToInt16(drpC.SelectedItem.Value));
        drpSC.DataTextField = "SubCatName";
        drpSC.DataValueField = "SubCatID";
        drpSC.DataBind();
        ModalPopupExtender1.Show();
    }
    protected void DetailsView1_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // All edit fields are parsed before the subcategory check, so a bad number or date throws
        // even when the update would be cancelled.
        PS.ProductID = Convert.ToInt16(ViewState["PID"].ToString());
        PS.ProductName =((TextBox)DetailsView1.FindControl("TextBox1")).Text;
        PS.Price = Convert.ToDecimal(((TextBox)DetailsView1.FindControl("TextBox2")).Text);
        PS.QTY = Convert.ToInt16(((TextBox)DetailsView1.FindControl("TextBox3")).Text);
        PS.MFGDate = Convert.ToDateTime(((TextBox)DetailsView1.FindControl("TextBox4")).Text);
        PS.EXPDate = Convert.ToDateTime(((TextBox)DetailsView1.FindControl("TextBox5")).Text);
        PS.InStock = ((CheckBox)DetailsView1.FindControl("CheckBox1")).Checked;
        if (((DropDownList)DetailsView1.FindControl("DropDownList2")).SelectedItem == null)
        {
            lblErrorProduct.Text = "Please Select SubCategory..";
            // Cancelling keeps the DetailsView in edit mode and shows the error with the popup
            // still open.
            e.Cancel = true;
            ModalPopupExtender1.Show();
            return;
        }
        PS.SubCatID = Convert.ToInt16(((DropDownList)DetailsView1.FindControl("DropDownList2")).SelectedItem.Value);
        Image img = (Image)DetailsView1.FindControl("Image3");
        FileUpload ff = (FileUpload)DetailsView1.FindControl("FileUpload1");
        // Here only the file name pattern is checked. If no acceptable file is posted, the product
        // keeps the URL already shown in Image3.
        if (ff.HasFile && ImageName.IsMatch(ff.FileName))
        {
            PS.ProductImage = "../Admin/ProductImages/" + ff.FileName;
            ff.SaveAs(Server.MapPath(PS.ProductImage));
        }
        else
        {
            PS.ProductImage = img.ImageUrl;
        }
        PS.UpdateProduct(PS);
        // The view returns to read-only and is rebound from storage, so the popup shows the saved
        // values.
        DetailsView1.ChangeMode(DetailsViewMode.ReadOnly);
        FillDetails();
        ModalPopupExtender1.Show();
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ModalPopupExtender1.Hide();
    }
}
