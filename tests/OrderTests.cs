/*
 * Checks the purchase-order and daily-order pages against rows seeded with Browser.Insert, using a
 * random suffix to keep names apart from earlier runs.
 */
using Xunit;

public class OrderTests
{
    readonly Browser browser = new Browser();
    readonly string id = Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Chains three inserts in one batch, and each LAST_INSERT_ID() takes the id of the row
    /// inserted just before it. The product therefore lands in a new subcategory of a new category,
    /// all named name plus suffix, and the product id is returned.
    /// </summary>
    string Product(string name) => Browser.Insert("INSERT INTO category (CatName) VALUES (?); INSERT INTO subcategory (CatID, SubCatName) VALUES (LAST_INSERT_ID(), ?);"
        + " INSERT INTO product (SubCatID, ProductName, Price, ProductImage, QTY, MFGDate, EXPDate, InStock) VALUES (LAST_INSERT_ID(), ?, 1, '', 9, NOW(), NOW(), TRUE)", name + id, name + id, name + id);

    [Fact]
    public void AddAndShowPurchaseOrders()
    {
        string oat = Product("Oat");
        browser.Login();
        browser.Get("ManagePurchase.aspx");
        foreach (var (vendor, qty) in new[] { ("Ven", "4"), ("Dor", "3") })
            browser.Click("Add Purchase Order", null, ("drpProducts", oat), ("txtVname", vendor + id), ("txtVMob", "5550100"), ("txtVAdd", "Main St"), ("txtPrice", "2.50"), ("txtQTY", qty), ("txtPDate", "2026-12-01"));
        // The grid total is price times quantity: 2.50 × 4 = 10.00; for Dor below, 2.50 × 3 =
        // 7.50.
        Assert.Contains("Ven" + id + "</td><td>5550100</td><td>Main St</td><td>2.50</td><td>4</td><td>10.00</td>", browser.Page);
        Assert.Matches("(?s)display:block.*Dor" + id + ".*7.50", browser.Click("Details", "Dor" + id));
        Assert.Contains("pnlDetails\" style=\"display:none", browser.Click("Close", null));
    }

    [Fact]
    public void ShowDailyOrders()
    {
        string emp = Browser.Insert("INSERT INTO employee (Fname, Lname, Gender, UserName, Password, IsActive) VALUES ('Di', 'Lee', 'Female', ?, 'pw', TRUE)", "o" + id);
        string rye = Product("Rye"), tea = Product("Tea");
        string first = Browser.Insert("INSERT INTO orders (EmpID, Total) VALUES (?, 2)", emp), second = Browser.Insert("INSERT INTO orders (EmpID, Total) VALUES (?, 6)", emp);
        Browser.Sql("INSERT INTO orderdetails (OrderID, ProductID, QTY, Price) VALUES (?, ?, 2, 1), (?, ?, 2, 2.5), (?, ?, 1, 1)", first, tea, second, rye, second, tea);
        browser.Login();
        browser.Get("DailyOrders.aspx");
        Assert.Contains("<td>" + first + "</td>", browser.Page);
        // Matching the order id inside its own cell picks the second order's row; its details list
        // Rye at 2 × 2.50 before Tea.
        Assert.Matches("(?s)display:block.*Rye" + id + "</td><td>2</td><td>2.50</td>.*Tea" + id, browser.Click("Details", "<td>" + second + "</td>"));
        Assert.Contains("pnlDetails\" style=\"display:none", browser.Click("Done", null));
    }
}
