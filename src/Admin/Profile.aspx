<%@ Page Language="C#" CodeFile="Profile.aspx.cs" Inherits="Admin_Profile" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Panel ID="pnlProfile" runat="server">
User Name <asp:TextBox ID="txtUName" runat="server" ReadOnly="true" /><br />
Old Password <asp:TextBox ID="txtOPass" runat="server" TextMode="Password" /><br />
New Password <asp:TextBox ID="txtNPass" runat="server" TextMode="Password" /><br />
<asp:Button ID="Button1" runat="server" Text="Change Password" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="Cancel" OnClick="Button2_Click" /><br />
<asp:Label ID="lblError" runat="server" />
</asp:Panel>
<ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="pnlProfile" />
</asp:Content>
