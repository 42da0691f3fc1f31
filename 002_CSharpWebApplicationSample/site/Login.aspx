<%@ Page Language="C#" Inherits="Login" Title="Log in" %>
<html>
<head runat="server">
    <title>Log in</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:MultiView ID="multiView" runat="server" ActiveViewIndex="0">
        <asp:View ID="loginView" runat="server">
            <asp:Login ID="loginControl" runat="server" OnAuthenticate="loginControl_Authenticate" />
        </asp:View>
        <asp:View ID="changePasswordView" runat="server">
            <asp:ChangePassword ID="changePassword" runat="server" DisplayUserName="true" OnChangedPassword="changePassword_ChangedPassword" OnCancelButtonClick="changePassword_CancelButtonClick" />
            <asp:Label ID="messageLabel" runat="server" />
        </asp:View>
        <asp:View ID="roleSelectionView" runat="server">
            <asp:Panel ID="rolePanel" runat="server">
                Select the role to work with:
                <asp:ListBox ID="roleListBox" runat="server" />
                <asp:RequiredFieldValidator ID="roleRequiredFieldValidator" runat="server" ControlToValidate="roleListBox" ErrorMessage="Select a role." />
                <asp:Label ID="accessDeniedLabel" runat="server" />
                <asp:Button ID="cancelButton" runat="server" Text="Cancel" CausesValidation="false" OnClick="cancelButton_Click" />
                <asp:Button ID="selectButton" runat="server" Text="Select" OnClick="selectRoleButton_Click" />
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    </form>
</body>
</html>
