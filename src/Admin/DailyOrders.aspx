<%@ Page Language="C#" CodeFile="DailyOrders.aspx.cs" Inherits="Admin_DailyOrders" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><HeaderTemplate><asp:Button runat="server" Text="Done" CommandName="Done" /></HeaderTemplate>
<ItemTemplate><asp:Button runat="server" Text="Details" CommandName="Details" CommandArgument='<%# Eval("OrderID") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Panel ID="pnlDetails" runat="server"><asp:GridView ID="GridODetails" runat="server" /></asp:Panel>
<ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pnlDetails" />
</asp:Content>
