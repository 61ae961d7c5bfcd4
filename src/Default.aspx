<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="Default2" %>
<html>
<body>
<form runat="server">
User name <asp:TextBox ID="txtUserName" runat="server" />
Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:Button ID="BtnLogin" runat="server" Text="Login" OnClick="BtnLogin_Click" />
<asp:Label ID="lblError" runat="server" Visible="false" />
</form>
</body>
</html>
