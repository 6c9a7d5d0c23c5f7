/*
 * Drives the admin login, logout, forgotten-password and change-password pages through Browser and
 * checks the HTML that comes back. xUnit builds a new class instance for each test, so each test
 * starts with an empty cookie jar and no login.
 */
using Xunit;

public class AdminTests
{
    readonly Browser browser = new Browser();

    [Fact]
    public void LogIn()
    {
        // Requests to these pages without a login end at the login page, as the final URL after
        // redirects shows.
        foreach (string page in new[] { "Profile.aspx", "PassRequest.aspx", "DailyOrders.aspx" })
        {
            browser.Get(page);
            Assert.EndsWith("/AdminHome.aspx", browser.Url);
        }
        Assert.Contains("Invalid UserName or Password.!!!", browser.Login("wrong"));
        Assert.Contains("pnlLogin\" style=\"display:none", browser.Login());
        browser.Get("Profile.aspx");
        Assert.EndsWith("/Profile.aspx", browser.Url);
    }

    [Fact]
    public void ForgottenPassword()
    {
        browser.Get("AdminHome.aspx");
        Assert.Contains("Your Password can't be shown here.</span>", browser.Click("Forgot Password?", null, ("txtUName", "admin")));
        Assert.Contains("No such UserName.", browser.Click("Forgot Password?", null, ("txtUName", "nobody")));
    }

    [Fact]
    public void LogOut()
    {
        browser.Login();
        browser.Get("Logout.aspx");
        Assert.EndsWith("/AdminHome.aspx", browser.Url);
        browser.Get("Profile.aspx");
        Assert.EndsWith("/AdminHome.aspx", browser.Url);
    }

    [Fact]
    public void ChangePassword()
    {
        browser.Login();
        browser.Get("Profile.aspx");
        Assert.Contains("Please Enter Correct Old Password.....", browser.Click("Change Password", null, ("txtOPass", "wrong"), ("txtNPass", "new123")));
        // Sets the password to new123 and, further down, back to admin123, since every other test
        // logs in with the default.
        Assert.Contains("Password Changed....", browser.Click("Change Password", null, ("txtOPass", "admin123"), ("txtNPass", "new123")));
        browser.Get("Logout.aspx");
        Assert.Contains("pnlLogin\" style=\"display:none", browser.Login("new123"));
        browser.Get("Profile.aspx");
        Assert.Contains("Password Changed....", browser.Click("Change Password", null, ("txtOPass", "new123"), ("txtNPass", "admin123")));
    }
}
