<%@ Page Language="C#" CodeFile="AdminHome.aspx.cs" Inherits="Admin_AdminHome" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Panel ID="pnlLogin" runat="server">
User Name <asp:TextBox ID="txtUName" runat="server" /><br />
Password <asp:TextBox ID="txtPass" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
<asp:LinkButton ID="lnkForgetPass" runat="server" Text="Forgot Password?" OnClick="lnkForgetPass_Click" /><br />
<asp:Label ID="lblError" runat="server" />
</asp:Panel>
<ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pnlLogin" />
</asp:Content>
