using Xunit;

public class CatalogTests
{
    readonly Browser browser = new Browser();
    readonly string id = Guid.NewGuid().ToString("N")[..8];

    string CatID(string name) => Browser.Sql("SELECT CatID FROM category WHERE CatName = ?", name + id);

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
        Assert.DoesNotContain("Eel" + id, browser.Click("Cancel", null, ("TextBox2", "Eel" + id)));
        Assert.Contains("Dog" + id, browser.Page);
    }

    [Fact]
    public void AddAndEditSubCategories()
    {
        Browser.Sql("INSERT INTO category (CatName) VALUES (?), (?)", "Ant" + id, "Bee" + id);
        browser.Login();
        browser.Get("ManageSubCat.aspx");
        browser.Click("Add", null, ("DropDownList2", CatID("Ant")), ("TextBox2", "One" + id));
        Assert.Contains("Bee" + id + "</span></td><td>Two" + id, browser.Click("Add", null, ("DropDownList2", CatID("Bee")), ("TextBox2", "Two" + id)));
        Assert.Contains("selected=\"selected\" value=\"" + CatID("Ant") + "\"", browser.Click("Edit", "One" + id));
        browser.Click("Update", null, ("DropDownList1", CatID("Bee")), ("TextBox1", "Three" + id));
        Assert.Contains("Bee" + id + "</span></td><td>Three" + id, browser.Page);
    }
}
