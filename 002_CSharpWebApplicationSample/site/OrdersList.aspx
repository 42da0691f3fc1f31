<%@ Page Language="C#" Inherits="OrdersList" Title="Sales orders" %>
<html>
<head runat="server">
    <title>Sales orders</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Label ID="LabelConnection" runat="server" Visible="false" />
    <asp:GridView ID="OrdersDataList" runat="server" DataSourceID="WebDataSource" AutoGenerateColumns="true" AllowPaging="true" PageSize="20" OnRowUpdated="OrdersDataList_RowUpdated" OnRowDeleted="OrdersDataList_RowDeleted" />
    <asp:ObjectDataSource ID="WebDataSource" runat="server" TypeName="WebServiceDataSource" SelectMethod="GetSalesOrderList" OnObjectCreating="WebDataSource_ObjectCreating" />
    </form>
</body>
</html>
