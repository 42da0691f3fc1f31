<%@ Page Language="C#" Inherits="AdminPages_CategoriesList" Title="Categories" %>
<html>
<head runat="server">
    <title>Categories</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:GridView ID="OrdersDataList" runat="server" DataSourceID="CategoriesDataSource" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="CategoryID" HeaderText="Id" />
            <asp:BoundField DataField="CategoryName" HeaderText="Name" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="CategoriesDataSource" runat="server" TypeName="DataConnection" SelectMethod="GetAllCategories" />
    </form>
</body>
</html>
