<%@ Page Language="C#" Inherits="PasswordRecovery" Title="Password recovery" %>
<html>
<head runat="server">
    <title>Password recovery</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnVerifyingUser="PasswordRecovery1_VerifyingUser">
        <UserNameTemplate>
            <table>
                <tr><td>Forgot Your Password?</td></tr>
                <tr><td><%= PasswordRecovery1.UserNameInstructionText %></td></tr>
                <tr><td>
                    <asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" Text="User Name:" />
                    <asp:TextBox ID="UserName" runat="server" />
                    <asp:RequiredFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName" ErrorMessage="User Name is required." Text="*" ValidationGroup="PasswordRecovery1" />
                </td></tr>
                <tr><td style="color:Red;"><asp:Literal ID="FailureText" runat="server" /></td></tr>
                <tr><td><asp:Button ID="SubmitButton" runat="server" CommandName="Submit" Text="Submit" ValidationGroup="PasswordRecovery1" /></td></tr>
            </table>
        </UserNameTemplate>
    </asp:PasswordRecovery>
    </form>
</body>
</html>
