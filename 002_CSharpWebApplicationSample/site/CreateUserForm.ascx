<%@ Control Language="C#" Inherits="CreateUserForm" %>
<asp:CreateUserWizard ID="createUserWizard" runat="server" LoginCreatedUser="false" ContinueDestinationPageUrl="~/UsersList.aspx">
    <WizardSteps>
        <asp:CreateUserWizardStep ID="CreateUserWizardStep1" runat="server" />
        <asp:CompleteWizardStep ID="CompleteWizardStep1" runat="server" />
    </WizardSteps>
</asp:CreateUserWizard>
