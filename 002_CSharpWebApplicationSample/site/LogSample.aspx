<%@ Page Language="C#" Inherits="CSharpWebApplicationSample.LogSample" Title="Log sample" %>
<html>
<head runat="server">
    <title>Log sample</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Label ID="hasPermissionLabel" runat="server" />
    <asp:Button ID="logButton" runat="server" Text="Write a log entry" OnClick="logButton_Click" />
    </form>
</body>
</html>
