<%@ Page Language="C#" Inherits="CustomersList" Title="Customers" %>
<html>
<head runat="server">
    <title>Customers</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Button ID="addButton" runat="server" Text="Add" />
    <asp:GridView ID="CustomersDataList" runat="server" DataSourceID="Northwind" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
        <Columns>
            <asp:BoundField DataField="CustomerID" HeaderText="Id" />
            <asp:BoundField DataField="CompanyName" HeaderText="Company" />
            <asp:BoundField DataField="ContactName" HeaderText="Contact" />
            <asp:BoundField DataField="ContactTitle" HeaderText="Title" />
            <asp:BoundField DataField="Address" HeaderText="Address" />
            <asp:BoundField DataField="City" HeaderText="City" />
            <asp:BoundField DataField="PostalCode" HeaderText="Postal code" />
            <asp:BoundField DataField="Country" HeaderText="Country" />
            <asp:BoundField DataField="Phone" HeaderText="Phone" />
            <asp:BoundField DataField="Fax" HeaderText="Fax" />
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="Northwind" runat="server" TypeName="DataConnection" SelectMethod="GetAllCustomers" />
    </form>
</body>
</html>
