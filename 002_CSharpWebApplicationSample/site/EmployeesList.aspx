<%@ Page Language="C#" Inherits="EmployeesList" Title="Employees" %>
<html>
<head runat="server">
    <title>Employees</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:LoginView ID="LoginView1" runat="server">
        <RoleGroups>
            <asp:RoleGroup Roles="Administrator">
                <ContentTemplate>
                    <asp:Button ID="addButton" runat="server" Text="Add" OnClick="addButton_Click" />
                </ContentTemplate>
            </asp:RoleGroup>
        </RoleGroups>
    </asp:LoginView>
    <asp:GridView ID="EmployeesDataList" runat="server" DataSourceID="Northwind" AutoGenerateColumns="false" OnRowDataBound="EmployeesDataList_RowDataBound">
        <Columns>
            <asp:BoundField DataField="EmployeeID" HeaderText="Id" />
            <asp:BoundField DataField="LastName" HeaderText="Last name" />
            <asp:BoundField DataField="FirstName" HeaderText="First name" />
            <asp:BoundField DataField="Title" HeaderText="Title" />
            <asp:BoundField DataField="Country" HeaderText="Country" />
            <asp:BoundField DataField="Salary" HeaderText="Salary" />
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="Northwind" runat="server" TypeName="DataConnection" SelectMethod="GetAllEmployees" />
    </form>
</body>
</html>
