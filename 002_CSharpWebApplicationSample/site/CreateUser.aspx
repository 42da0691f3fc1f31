<%@ Page Language="C#" Inherits="CreateUser" Title="Create a user" %>
<%@ Register TagPrefix="uc" TagName="CreateUserForm" Src="~/CreateUserForm.ascx" %>
<html>
<head runat="server">
    <title>Create a user</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc:CreateUserForm ID="CreateUserForm1" runat="server" OnLoad="CreateUserForm1_Load" />
    </form>
</body>
</html>
