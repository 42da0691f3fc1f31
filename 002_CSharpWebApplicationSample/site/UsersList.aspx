<%@ Page Language="C#" Inherits="UsersList" Title="Users" %>
<html>
<head runat="server">
    <title>Users</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:GridView ID="UsersDataList" runat="server" DataSourceID="UsersDataSource" DataKeyNames="RepositoryId" AutoGenerateColumns="false" AutoGenerateSelectButton="true" AllowPaging="true" PageSize="20" OnSelectedIndexChanged="UsersDataList_SelectedIndexChanged">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="User" />
            <asp:BoundField DataField="Email" HeaderText="Email" />
            <asp:CheckBoxField DataField="IsApproved" HeaderText="Approved" />
            <asp:CheckBoxField DataField="IsLockedOut" HeaderText="Locked out" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btAdd" runat="server" Text="Add a user" OnClick="btAdd_Click" />
    <asp:FormView ID="FormViewUser" runat="server" DataSourceID="UserDataSource" DefaultMode="ReadOnly" OnItemInserted="FormViewUser_ItemInserted" OnItemUpdated="FormViewUser_ItemUpdated">
        <ItemTemplate>
            <%# Eval("UserName") %> <%# Eval("Email") %>
        </ItemTemplate>
        <EditItemTemplate>
            <asp:HiddenField ID="RepositoryId" runat="server" Value='<%# Eval("Id") %>' />
            <%# Eval("UserName") %>
            Roles:
            <asp:ListBox ID="roleList" runat="server" DataSourceID="RoleDataSource" DataTextField="Name" DataValueField="RepositoryId" />
            <asp:Button ID="GrantBtn" runat="server" Text="Grant" CausesValidation="false" OnClick="GrantBtn_Click" />
            <asp:Button ID="RevokeBtn" runat="server" Text="Revoke" CausesValidation="false" OnClick="RevokeBtn_Click" />
            Granted roles:
            <asp:ListBox ID="grantedRolesList" runat="server" DataSourceID="UserRoleDataSource" DataTextField="Name" DataValueField="RepositoryId" />
            <asp:Button ID="UpdateButton" runat="server" Text="Update" CausesValidation="false" OnClick="UpdateButton_Click" />
        </EditItemTemplate>
        <InsertItemTemplate>
            User name:
            <asp:TextBox ID="UserName" runat="server" Text='<%# Bind("UserName") %>' />
            Password:
            <asp:TextBox ID="Password" runat="server" Text='<%# Bind("Password") %>' />
            Email:
            <asp:TextBox ID="Email" runat="server" Text='<%# Bind("Email") %>' />
            <asp:Label ID="userInsertLabelError" runat="server" Visible="false" />
            <asp:Button ID="InsertButton" runat="server" Text="Insert" CommandName="Insert" OnClick="InsertButton_Click" />
            <asp:Button ID="InsertCancelButton" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" OnClick="InsertCancelButton_Click" />
        </InsertItemTemplate>
    </asp:FormView>
    <asp:ObjectDataSource ID="UsersDataSource" runat="server" TypeName="MemberShipDataSource" SelectMethod="GetAllUsers" />
    <asp:ObjectDataSource ID="UserDataSource" runat="server" TypeName="MemberShipDataSource" SelectMethod="GetUserById" InsertMethod="AddUser" OnSelecting="UserDataSource_Selecting">
        <SelectParameters>
            <asp:ControlParameter Name="repositoryId" ControlID="UsersDataList" PropertyName="SelectedValue" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="RoleDataSource" runat="server" TypeName="MemberShipDataSource" SelectMethod="GetRolesWithoutUserRolesByID">
        <SelectParameters>
            <asp:ControlParameter Name="repositoryID" ControlID="UsersDataList" PropertyName="SelectedValue" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="UserRoleDataSource" runat="server" TypeName="MemberShipDataSource" SelectMethod="GetUserRolesByID">
        <SelectParameters>
            <asp:ControlParameter Name="repositoryID" ControlID="UsersDataList" PropertyName="SelectedValue" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
    </form>
</body>
</html>
