<%@ Page Language="C#" CodeFile="ManageCategory.aspx.cs" Inherits="Admin_ManageCategory" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="CatID" ShowHeaderWhenEmpty="true" OnRowCommand="GridView1_RowCommand"
 OnRowEditing="GridView1_RowEditing" OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowUpdating="GridView1_RowUpdating">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:TextBox ID="TextBox1" runat="server" /><asp:Button runat="server" Text="Add" CommandName="Add" /></HeaderTemplate>
<ItemTemplate><%# Eval("CatName") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox2" runat="server" Text='<%# Eval("CatName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" />
</Columns>
</asp:GridView>
</asp:Content>
