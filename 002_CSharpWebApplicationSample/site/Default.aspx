<%@ Page Language="C#" Inherits="_Default" Title="Northwind sample" %>
<html>
<head runat="server">
    <title>Northwind sample</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:LoginView ID="loginView" runat="server">
        <LoggedInTemplate>
            <asp:LinkButton ID="employeeListLinkButton" runat="server" PostBackUrl="~/EmployeesList.aspx" Text="Employees" />
            <asp:LinkButton ID="customerListLinkButton" runat="server" PostBackUrl="~/CustomersList.aspx" Text="Customers" />
            <asp:LinkButton ID="salesOrderLinkButton" runat="server" PostBackUrl="~/OrdersList.aspx" Text="Sales orders" />
            <asp:LinkButton ID="usersLinkButton" runat="server" PostBackUrl="~/UsersList.aspx" Text="Users" />
            <asp:LinkButton ID="categoriesLinkButton" runat="server" PostBackUrl="~/AdminPages/CategoriesList.aspx" Text="Categories" />
        </LoggedInTemplate>
        <AnonymousTemplate>
            <asp:LinkButton ID="loginLinkButton" runat="server" PostBackUrl="~/Login.aspx" OnClick="loginLinkButton_Click" Text="Log in" />
        </AnonymousTemplate>
    </asp:LoginView>
    </form>
</body>
</html>
