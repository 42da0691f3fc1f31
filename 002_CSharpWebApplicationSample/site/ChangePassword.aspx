<%@ Page Language="C#" Inherits="ChangePassword" Title="Change password" %>
<html>
<head runat="server">
    <title>Change password</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ChangePassword ID="ChangePassword1" runat="server" />
    </form>
</body>
</html>
