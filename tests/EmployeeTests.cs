/*
 * Checks adding, editing and cancelling employee records, and resetting a password an employee has
 * requested, with names made unique by a random suffix.
 */
using Xunit;

public class EmployeeTests
{
    readonly Browser browser = new Browser();
    readonly string id = Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void AddAndChangeEmployees()
    {
        browser.Login();
        browser.Get("AddEmployee.aspx");
        foreach (string name in new[] { "Ann" + id, "Bob" + id })
            browser.Click("Submit", null, ("txtfname", name), ("txtlname", "Lee"), ("rdoGender", "Female"), ("txtUname", "u" + name), ("txtPass", "pw"), ("chkStatus", "on"));
        Assert.Contains("uAnn" + id, browser.Page);
        Assert.Contains("uBob" + id, browser.Page);

        Assert.Contains("value=\"Ann" + id, browser.Click("Change", "uAnn" + id));
        Assert.Contains("value=\"Female\" checked", browser.Page);
        // A null value drops chkStatus from the post, like unticking it; the row then shows a
        // disabled checkbox.
        browser.Click("Update Details", null, ("txtfname", "Amy" + id), ("rdoGender", "Male"), ("chkStatus", null));
        Assert.Matches("Amy" + id + "</td><td>Lee</td><td>Male</td><td>uAnn" + id + "</td><td>[^\n]*disabled\" />", browser.Page);

        browser.Click("Change", "uBob" + id);
        Assert.DoesNotContain("value=\"Bob" + id, browser.Click("Cancel", null));
    }

    [Fact]
    public void ResetRequestedPassword()
    {
        // The employee and its open request are seeded directly in the database.
        Browser.Sql("INSERT INTO employee (Fname, Lname, Gender, UserName, Password, IsActive) VALUES ('Cy', 'Lee', 'Male', ?, 'old', TRUE)", "u" + id);
        Browser.Sql("INSERT INTO passrequest (EmpID) SELECT EmpID FROM employee WHERE UserName = ?", "u" + id);
        browser.Login();
        browser.Get("PassRequest.aspx");
        // Reset removes the request from the list, and the new password shown on the page must
        // equal the one now stored for that employee.
        Assert.DoesNotContain("u" + id, browser.Click("Reset", "u" + id));
        Assert.Contains(": " + Browser.Sql("SELECT Password FROM employee WHERE UserName = ?", "u" + id) + "<", browser.Page);
        Assert.DoesNotContain("MyPass", browser.Page);
    }
}
