<%@ Page Language="C#" Inherits="ProductsList" Title="Products" %>
<html>
<head runat="server">
    <title>Products</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:GridView ID="ProductsDataList" runat="server" DataSourceID="ProductsDataSource" AutoGenerateColumns="true" AllowPaging="true" PageSize="20" />
    <asp:ObjectDataSource ID="ProductsDataSource" runat="server" TypeName="DataConnection" SelectMethod="GetAllProducts" />
    </form>
</body>
</html>
