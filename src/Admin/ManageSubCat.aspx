<%@ Page Language="C#" CodeFile="ManageSubCat.aspx.cs" Inherits="Admin_ManageSubCat" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="SubCatID" ShowHeaderWhenEmpty="true" OnRowCommand="GridView1_RowCommand"
 OnRowEditing="GridView1_RowEditing" OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowUpdating="GridView1_RowUpdating">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:DropDownList ID="DropDownList2" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:Label ID="Label3" runat="server" Text='<%# Eval("CatName") %>' /></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="DropDownList1" runat="server" /></EditItemTemplate>
</asp:TemplateField>
<asp:TemplateField>
<HeaderTemplate><asp:TextBox ID="TextBox2" runat="server" /><asp:Button runat="server" Text="Add" CommandName="Add" /></HeaderTemplate>
<ItemTemplate><%# Eval("SubCatName") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("SubCatName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" />
</Columns>
</asp:GridView>
</asp:Content>
