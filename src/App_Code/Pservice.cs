/*
 * Reads and writes the shop's MySQL tables for admin login, employees, password requests, the
 * catalog, purchase orders and daily orders. Each public method builds one SQL statement with
 * positional ? markers and passes it, with its values in marker order, to Query. Query runs the
 * statement on a fresh connection and returns the rows as a DataTable. Write methods read their
 * values from the fields of a Pservice argument, not from the instance they are called on.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

// The shop's data as the admin pages use it; every value goes into the queries as a parameter.
public class Pservice
{
    public int EmpID, CatID, SubCatID, ProductID, QTY;
    public string FirstName, LastName, Gender, UserName, Password, CatName, SubCatName, ProductName, ProductImage, VendorName, VendorAddress;
    public bool IsActive, InStock;
    public decimal Price, VendorContact, Total;
    public DateTime MFGDate, EXPDate, PurchaseDate;

    /// <summary>
    /// Base query for product rows, with inner joins that add SubCatName and CatName, so a product
    /// appears only when its subcategory and that subcategory's category exist. It has no WHERE or
    /// ORDER BY because GetProductDetails appends its own WHERE clause.
    /// </summary>
    const string Products = "SELECT p.*, s.SubCatName, c.CatName FROM product p JOIN subcategory s ON s.SubCatID = p.SubCatID JOIN category c ON c.CatID = s.CatID";
    const string PurchaseOrders = "SELECT o.*, p.ProductName FROM purchaseorder o JOIN product p ON p.ProductID = o.ProductID";

    /// <summary>
    /// Runs any statement on a new connection built from the "Shop" connection string. The unnamed
    /// parameters bind to the ? markers by position, so values must follow marker order. Fill opens
    /// the connection itself, and for writes the returned table is simply empty.
    /// </summary>
    static DataTable Query(string sql, params object[] values)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["Shop"].ConnectionString))
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            foreach (object value in values)
                cmd.Parameters.Add(new MySqlParameter { Value = value });
            new MySqlDataAdapter(cmd).Fill(dt);
        }
        return dt;
    }

    public DataTable GetAdminData(Pservice p) => Query("SELECT * FROM admin WHERE UserName = ? AND Password = ?", p.UserName, p.Password);
    /// <summary>
    /// True when at least one admin row matches both the user name and the password exactly as
    /// stored; zero rows means a failed login.
    /// </summary>
    public bool CheckAdminLogin(Pservice p) => GetAdminData(p).Rows.Count > 0;
    public void ChangeAdminPassword(Pservice p) => Query("UPDATE admin SET Password = ? WHERE UserName = ?", p.Password, p.UserName);
    public string GetAdminPass(string userName)
    {
        DataTable dt = Query("SELECT UserName FROM admin WHERE UserName = ?", userName);
        // Only checks that the user name exists and answers with one of two fixed messages; no
        // password is read or returned.
        return dt.Rows.Count > 0 ? "Your Password can't be shown here." : "No such UserName.";
    }

    public DataTable GetAllEmployee() => Query("SELECT EmpID, Fname, Lname, Gender, UserName, IsActive FROM employee");
    public DataTable GetEmployeeDetails(int empId) => Query("SELECT * FROM employee WHERE EmpID = ?", empId);
    public void InsertNewEmployee(Pservice p) => Query("INSERT INTO employee (Fname, Lname, Gender, UserName, Password, IsActive) VALUES (?, ?, ?, ?, ?, ?)", p.FirstName, p.LastName, p.Gender, p.UserName, p.Password, p.IsActive);
    /// <summary>
    /// Writes every column, Password included, so the caller must fill all fields, not just the
    /// changed ones.
    /// </summary>
    public void UpdateEmployeeDetails(Pservice p) => Query("UPDATE employee SET Fname = ?, Lname = ?, Gender = ?, UserName = ?, Password = ?, IsActive = ? WHERE EmpID = ?", p.FirstName, p.LastName, p.Gender, p.UserName, p.Password, p.IsActive, p.EmpID);
    public DataTable GetPassRequest() => Query("SELECT e.EmpID, e.Fname, e.Lname, e.UserName, r.RequestDate FROM passrequest r JOIN employee e ON e.EmpID = r.EmpID WHERE NOT r.IsApproved");
    public void ResetPass(int empId, string password) => Query("UPDATE employee SET Password = ? WHERE EmpID = ?", password, empId);
    /// <summary>
    /// Marks every request row of that employee as approved, which drops them from GetPassRequest;
    /// the password itself changes only through ResetPass.
    /// </summary>
    public void RequestApproved(int empId) => Query("UPDATE passrequest SET IsApproved = TRUE WHERE EmpID = ?", empId);

    public DataTable GetAllCategories() => Query("SELECT * FROM category");
    public void InsertNewCategory(Pservice p) => Query("INSERT INTO category (CatName) VALUES (?)", p.CatName);
    public void UpdateCategory(Pservice p) => Query("UPDATE category SET CatName = ? WHERE CatID = ?", p.CatName, p.CatID);
    public DataTable GetAllSubCategories() => Query("SELECT s.SubCatID, c.CatName, s.SubCatName FROM subcategory s JOIN category c ON c.CatID = s.CatID");
    public DataTable GetSubCatbyCat(int catId) => Query("SELECT * FROM subcategory WHERE CatID = ?", catId);
    public void InsertNewSubCategory(Pservice p) => Query("INSERT INTO subcategory (CatID, SubCatName) VALUES (?, ?)", p.CatID, p.SubCatName);
    public void UpdateSubCategory(Pservice p) => Query("UPDATE subcategory SET CatID = ?, SubCatName = ? WHERE SubCatID = ?", p.CatID, p.SubCatName, p.SubCatID);

    public DataTable GetAllProducts() => Query(Products);
    public DataTable GetProductDetails(int productId) => Query(Products + " WHERE p.ProductID = ?", productId);
    public void InsertNewProduct(Pservice p) => Query("INSERT INTO product (SubCatID, ProductName, Price, ProductImage, QTY, MFGDate, EXPDate, InStock) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", p.SubCatID, p.ProductName, p.Price, p.ProductImage, p.QTY, p.MFGDate, p.EXPDate, p.InStock);
    public void UpdateProduct(Pservice p) => Query("UPDATE product SET SubCatID = ?, ProductName = ?, Price = ?, ProductImage = ?, QTY = ?, MFGDate = ?, EXPDate = ?, InStock = ? WHERE ProductID = ?", p.SubCatID, p.ProductName, p.Price, p.ProductImage, p.QTY, p.MFGDate, p.EXPDate, p.InStock, p.ProductID);

    public DataTable GetAllPurchaseOrders() => Query(PurchaseOrders);
    public DataTable GetPurchaseDetails(int purchaseId) => Query(PurchaseOrders + " WHERE o.PurchaseID = ?", purchaseId);
    /// <summary>
    /// Total is stored exactly as the caller passes it; nothing here computes it from Price and
    /// QTY.
    /// </summary>
    public void InsertNewPurchaseOrder(Pservice p) => Query("INSERT INTO purchaseorder (ProductID, VendorName, VendorContact, VendorAddress, Price, QTY, Total, PurchaseDate) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", p.ProductID, p.VendorName, p.VendorContact, p.VendorAddress, p.Price, p.QTY, p.Total, p.PurchaseDate);

    /// <summary>
    /// Lists the highest OrderID first, each with the employee's user name; the inner join leaves
    /// out an order whose EmpID has no employee row.
    /// </summary>
    public DataTable GetAllDailyOrders() => Query("SELECT o.OrderID, o.OrderDate, e.UserName, o.Total FROM orders o JOIN employee e ON e.EmpID = o.EmpID ORDER BY o.OrderID DESC");
    public DataTable GetDailyOrderDetails(int orderId) => Query("SELECT p.ProductName, d.QTY, d.Price FROM orderdetails d JOIN product p ON p.ProductID = d.ProductID WHERE d.OrderID = ?", orderId);
}
