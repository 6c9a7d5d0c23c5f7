<%@ Page Language="C#" CodeFile="ManagePurchase.aspx.cs" Inherits="Admin_ManagePurchase" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
Product <asp:DropDownList ID="drpProducts" runat="server" /><br />
Vendor <asp:TextBox ID="txtVname" runat="server" /> Mobile <asp:TextBox ID="txtVMob" runat="server" /> Address <asp:TextBox ID="txtVAdd" runat="server" /><br />
Price <asp:TextBox ID="txtPrice" runat="server" /> Quantity <asp:TextBox ID="txtQTY" runat="server" /> Date <asp:TextBox ID="txtPDate" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="Add Purchase Order" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:Button runat="server" Text="Details" CommandName="Details" CommandArgument='<%# Eval("PurchaseID") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Panel ID="pnlDetails" runat="server">
<asp:DetailsView ID="DetailsView1" runat="server" OnItemCommand="DetailsView1_ItemCommand"><Fields><asp:ButtonField Text="Close" CommandName="Close" /></Fields></asp:DetailsView>
</asp:Panel>
<ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pnlDetails" />
</asp:Content>
