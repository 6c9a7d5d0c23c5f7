<%@ Page Language="C#" CodeFile="PassRequest.aspx.cs" Inherits="Admin_PassRequest" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:Button runat="server" Text="Reset" CommandName="Reset" CommandArgument='<%# Eval("EmpID") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Label ID="lblPass" runat="server" />
</asp:Content>
