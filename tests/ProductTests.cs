/*
 * Walks through adding, showing and editing products with image uploads, including the checks that
 * reject a missing subcategory or a non-image file. Three categories are seeded, and Nil has no
 * subcategory, so picking it leaves nothing to choose.
 */
using System.Net;
using Xunit;

public class ProductTests
{
    readonly Browser browser = new Browser();
    readonly string id = Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void AddShowAndEditProducts()
    {
        string fig = Browser.Insert("INSERT INTO category (CatName) VALUES (?)", "Fig" + id), yam = Browser.Insert("INSERT INTO category (CatName) VALUES (?)", "Yam" + id), nil = Browser.Insert("INSERT INTO category (CatName) VALUES (?)", "Nil" + id);
        string subFig = Browser.Insert("INSERT INTO subcategory (CatID, SubCatName) VALUES (?, ?)", fig, "SubFig" + id);
        Browser.Sql("INSERT INTO subcategory (CatID, SubCatName) VALUES (?, ?)", yam, "SubYam" + id);
        browser.Login();
        browser.Get("ManageProduct.aspx");
        var fields = new[] { ("txtProductName", "Pea" + id), ("txtPrice", "2.50"), ("txtQTY", "7"), ("txtMFGDate", "2026-01-02"), ("txtEXPDate", "2027-01-02"), ("chkInStock", "on") };
        browser.Upload = ("fpProductImage", "a" + id + ".png", "image/png");
        Assert.Contains("Please Select SubCategory..", browser.Click("Add Product", null, fields));
        // Choosing a category posts back and fills the subcategory list for it.
        browser.Choose("drpCategory", fig);
        browser.Upload = ("fpProductImage", "a" + id + ".txt", "text/plain");
        Assert.Contains("Please Select Image File to Upload..", browser.Click("Add Product", null, fields));
        // A name with a folder part is accepted; the later image src check expects only the bare
        // a-plus-suffix .png under ProductImages.
        browser.Upload = ("fpProductImage", "pics/a" + id + ".png", "image/png");
        Assert.Contains("Product Inserted..", browser.Click("Add Product", null, fields));
        browser.Choose("drpCategory", yam);
        browser.Upload = ("fpProductImage", "b" + id + ".gif", "image/gif");
        // Only the name is given; the other fields keep whatever the page now holds.
        Assert.Contains("Nut" + id, browser.Click("Add Product", null, ("txtProductName", "Nut" + id)));
        Assert.Contains("Pea" + id, browser.Page);
        Assert.Contains("SubYam" + id, browser.Page);

        Assert.Contains("pnlDetails\" style=\"display:block", browser.Click("Show", "Pea" + id));
        browser.Click("Edit", null);
        Assert.Contains("selected=\"selected\" value=\"" + fig + "\"", browser.Page);
        Assert.Contains("selected=\"selected\" value=\"" + subFig + "\"", browser.Page);
        browser.Choose("DropDownList1", nil);
        // Nil has no subcategory, so the update is refused.
        Assert.Contains("Please Select SubCategory..", browser.Click("Update", null));
        Assert.Contains(">SubYam" + id + "</option>", browser.Choose("DropDownList1", yam));
        browser.Upload = ("FileUpload1", "c" + id + ".txt", "text/plain");
        // The update posts a text file, and the image src check below shows the product still
        // points at the earlier png.
        browser.Click("Update", null, ("TextBox1", "Pear" + id));
        Assert.Contains("SubYam" + id + "</span>", browser.Page);
        Assert.Contains("src=\"../Admin/ProductImages/a" + id + ".png\"", browser.Page);
        Assert.Contains("pnlDetails\" style=\"display:none", browser.Click("Close", null));

        // The uploaded file must be served from ProductImages.
        browser.Get("ProductImages/a" + id + ".png");
        Assert.Equal(HttpStatusCode.OK, browser.Status);
    }
}
