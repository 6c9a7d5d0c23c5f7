/*
 * Read-only admin view of daily orders. On first load it binds every order to GridView1. A
 * "Details" row command binds that order's detail rows into GridODetails and opens a modal popup,
 * and "Done" hides it again. Like the other admin pages, it redirects to AdminHome when no admin
 * session exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_DailyOrders : System.Web.UI.Page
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
            FillGridOrders();
        }

    }
    private void FillGridOrders()
    {
        GridView1.DataSource = PS.GetAllDailyOrders();
        GridView1.DataBind();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Details")
        {
            // The row's CommandArgument carries the order id, parsed as Int16.
            GridODetails.DataSource = PS.GetDailyOrderDetails(Convert.ToInt16(e.CommandArgument.ToString()));
            GridODetails.DataBind();
            ModalPopupExtender1.Show();
        }
        if (e.CommandName == "Done")
        {
            ModalPopupExtender1.Hide();
        }
    }
}
