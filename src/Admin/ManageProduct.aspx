<%@ Page Language="C#" CodeFile="ManageProduct.aspx.cs" Inherits="Admin_ManageProduct" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
Category <asp:DropDownList ID="drpCategory" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpCategory_SelectedIndexChanged" />
Subcategory <asp:DropDownList ID="drpSubCat" runat="server" /><br />
Name <asp:TextBox ID="txtProductName" runat="server" /> Price <asp:TextBox ID="txtPrice" runat="server" /><br />
Picture <asp:FileUpload ID="fpProductImage" runat="server" /> Quantity <asp:TextBox ID="txtQTY" runat="server" /><br />
Made <asp:TextBox ID="txtMFGDate" runat="server" /> Expires <asp:TextBox ID="txtEXPDate" runat="server" />
<asp:CheckBox ID="chkInStock" runat="server" Text="In Stock" /><br />
<asp:Button ID="btnSubmit" runat="server" Text="Add Product" OnClick="btnSubmit_Click" />
<asp:Label ID="lblErrorProduct" runat="server" />
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:Button runat="server" Text="Show" CommandName="Show" CommandArgument='<%# Eval("ProductID") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Panel ID="pnlDetails" runat="server">
<asp:DetailsView ID="DetailsView1" runat="server" AutoGenerateRows="false" OnModeChanging="DetailsView1_ModeChanging" OnItemUpdating="DetailsView1_ItemUpdating">
<Fields>
<asp:TemplateField HeaderText="Category"><ItemTemplate><asp:Label ID="Label5" runat="server" Text='<%# Eval("CatName") %>' /></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Subcategory"><ItemTemplate><asp:Label ID="Label6" runat="server" Text='<%# Eval("SubCatName") %>' /></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="DropDownList2" runat="server" /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Name"><ItemTemplate><%# Eval("ProductName") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("ProductName") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Price"><ItemTemplate><%# Eval("Price") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox2" runat="server" Text='<%# Eval("Price") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Quantity"><ItemTemplate><%# Eval("QTY") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox3" runat="server" Text='<%# Eval("QTY") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Made"><ItemTemplate><%# Eval("MFGDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox4" runat="server" Text='<%# Eval("MFGDate", "{0:yyyy-MM-dd}") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Expires"><ItemTemplate><%# Eval("EXPDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox5" runat="server" Text='<%# Eval("EXPDate", "{0:yyyy-MM-dd}") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="In Stock"><ItemTemplate><%# Eval("InStock") %></ItemTemplate>
<EditItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Eval("InStock") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Picture"><ItemTemplate><asp:Image runat="server" ImageUrl='<%# Eval("ProductImage") %>' /></ItemTemplate>
<EditItemTemplate><asp:Image ID="Image3" runat="server" ImageUrl='<%# Eval("ProductImage") %>' /><asp:FileUpload ID="FileUpload1" runat="server" /></EditItemTemplate></asp:TemplateField>
<asp:CommandField ShowEditButton="true" />
</Fields>
</asp:DetailsView>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Close" OnClick="ImageButton1_Click" />
</asp:Panel>
<ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pnlDetails" />
</asp:Content>
