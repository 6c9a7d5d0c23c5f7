<%@ Page Language="C#" CodeFile="AddEmployee.aspx.cs" Inherits="Admin_AddEmployee" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
First Name <asp:TextBox ID="txtfname" runat="server" /><br />
Last Name <asp:TextBox ID="txtlname" runat="server" /><br />
Gender <asp:RadioButtonList ID="rdoGender" runat="server" RepeatLayout="Flow"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList><br />
User Name <asp:TextBox ID="txtUname" runat="server" /><br />
Password <asp:TextBox ID="txtPass" runat="server" /><br />
<asp:CheckBox ID="chkStatus" runat="server" Text="Active" /><br />
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" Visible="false" OnClick="btnCancel_Click" />
<asp:GridView ID="GridEmployee" runat="server" OnRowCommand="GridEmployee_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:Button runat="server" Text="Change" CommandName="Change" CommandArgument='<%# Eval("EmpID") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
