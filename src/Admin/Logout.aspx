<%@ Page Language="C#" CodeFile="Logout.aspx.cs" Inherits="Admin_Logout" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">You are logged out.</asp:Content>
