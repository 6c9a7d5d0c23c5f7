/*
 * Exercises the category and subcategory pages: adding rows, editing one in place and cancelling
 * an edit. Names carry the test's own eight-character random suffix, so rows left by earlier runs
 * do not clash with the checks.
 */
using Xunit;

public class CatalogTests
{
    readonly Browser browser = new Browser();
    readonly string id = Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void AddAndEditCategories()
    {
        browser.Login();
        browser.Get("ManageCategory.aspx");
        browser.Click("Add", null, ("TextBox1", "Cat" + id));
        Assert.Contains("Dog" + id, browser.Click("Add", null, ("TextBox1", "Dog" + id)));
        browser.Click("Edit", "Cat" + id);
        Assert.Contains("Cow" + id, browser.Click("Update", null, ("TextBox2", "Cow" + id)));
        Assert.DoesNotContain("Cat" + id, browser.Page);
        browser.Click("Edit", "Dog" + id);
        // Cancel discards the typed name: Eel never shows and Dog stays.
        Assert.DoesNotContain("Eel" + id, browser.Click("Cancel", null, ("TextBox2", "Eel" + id)));
        Assert.Contains("Dog" + id, browser.Page);
    }

    [Fact]
    public void AddAndEditSubCategories()
    {
        // Categories are seeded in SQL, and their new ids double as the dropdown values chosen
        // below.
        string ant = Browser.Insert("INSERT INTO category (CatName) VALUES (?)", "Ant" + id), bee = Browser.Insert("INSERT INTO category (CatName) VALUES (?)", "Bee" + id);
        browser.Login();
        browser.Get("ManageSubCat.aspx");
        browser.Click("Add", null, ("DropDownList2", ant), ("TextBox2", "One" + id));
        Assert.Contains("Bee" + id + "</span></td><td>Two" + id, browser.Click("Add", null, ("DropDownList2", bee), ("TextBox2", "Two" + id)));
        // Edit preselects the row's category.
        Assert.Contains("selected=\"selected\" value=\"" + ant + "\"", browser.Click("Edit", "One" + id));
        browser.Click("Update", null, ("DropDownList1", bee), ("TextBox1", "Three" + id));
        Assert.Contains("Bee" + id + "</span></td><td>Three" + id, browser.Page);
    }
}
