/*
 * Records purchase orders for existing products. On first load it fills a product dropdown and
 * binds all purchase orders. Button1 builds an order from the form, with the total computed on the
 * server, inserts it and rebinds the grid. A "Details" row command shows one order in a
 * DetailsView inside a modal popup, and its "Close" command hides it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_ManagePurchase : System.Web.UI.Page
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
            FillProductList();
            FillGridPurchase();
        }
    }
    private void FillGridPurchase()
    {
        GridView1.DataSource = PS.GetAllPurchaseOrders();
        GridView1.DataBind();
    }
    private void FillProductList()
    {
        // There is no placeholder item, so the first product is selected until the user picks
        // another; an empty list leaves SelectedItem null.
        drpProducts.DataSource = PS.GetAllProducts();
        drpProducts.DataTextField = "ProductName";
        drpProducts.DataValueField = "ProductID";
        drpProducts.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        PS.ProductID = Convert.ToInt16(drpProducts.SelectedItem.Value);
        // The vendor's mobile number is parsed as a decimal, so it must be numeric in the current
        // culture, and a leading zero is lost ("0987" becomes 987).
        PS.VendorContact = Convert.ToDecimal(txtVMob.Text);
        PS.VendorName=txtVname.Text;
        PS.VendorAddress = txtVAdd.Text;
        PS.Price = Convert.ToDecimal(txtPrice.Text);
        PS.QTY = Convert.ToInt16(txtQTY.Text);
        // The total is price times quantity, with the Int16 quantity widened to decimal: 12.50 × 4
        // gives 50.00.
        PS.Total = PS.Price * PS.QTY;
        PS.PurchaseDate = Convert.ToDateTime(txtPDate.Text);
        PS.InsertNewPurchaseOrder(PS);
        FillGridPurchase();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Details")
        {
            DetailsView1.DataSource = PS.GetPurchaseDetails(Convert.ToInt16(e.CommandArgument.ToString()));
            DetailsView1.DataBind();
            ModalPopupExtender1.Show();
        }
    }
    protected void DetailsView1_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Close")
        {
            ModalPopupExtender1.Hide();
        }
    }
}
