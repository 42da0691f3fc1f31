<%@ Page Language="C#" Inherits="PasswordRecovery" Title="Password recovery" %>
<html>
<head runat="server">
    <title>Password recovery</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnVerifyingUser="PasswordRecovery1_VerifyingUser" />
    </form>
</body>
</html>
