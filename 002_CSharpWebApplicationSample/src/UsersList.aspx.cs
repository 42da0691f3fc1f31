/*
 * Administration page that lists users in a grid and edits one user in a FormView, including role
 * grants. Selecting a grid row stores the user's data key in session under "VGUserId" and switches
 * the form to edit mode. The Grant and Revoke buttons move selected items between the available
 * and granted role list boxes without saving. The Update button then removes the user from every
 * role left available and adds the user to every granted role. Paging commands store a page index
 * and rebind the grid through ShowUsers. The add button switches the form to insert mode, and
 * insert errors are shown in a label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Talmerex.VisualGuard.Security.Membership;
using System.Collections.Generic;  
using Talmerex.VisualGuard.Security;

public partial class UsersList : System.Web.UI.Page
{
    private DataConnection ObjConn = new DataConnection();
    private MemberShipDataSource _memberShipDataSource = new MemberShipDataSource();
    private SortDirection _currentSortDirection;
    private string _currentSortExpression;
    /// <summary>
    /// These fields live for a single request only. CurrentPageIndex is reset to 0 in
    /// InitializeComponent on every request.
    /// </summary>
    private int _currentPageIndex;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound only on the first load. On postbacks it relies on its own view state
        // until a handler calls ShowUsers.
        if (!this.Page.IsPostBack)
        {

            ShowUsers(); // Initializes the users list.
        }
    }



    /// <summary>
    /// Initializes the component.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// The grid events are wired in OnInit before base.OnInit, so they are attached before postback
    /// events are raised.
    /// </summary>
    private void InitializeComponent() // Handles the events.
    {
        UsersDataList.PageIndexChanging += new GridViewPageEventHandler(this.UsersDataList_PageIndexChanging);
        UsersDataList.RowCommand += new GridViewCommandEventHandler(this.UsersDataList_RowCommand);

        CurrentPageIndex = 0; // Initialize the current page index.
    }       // InitializeComponent()

    private void UserDetailsView_ModeChanging(object sender, DetailsViewModeEventArgs e)
    {
    }

    private void UserDetailsView_Command( object sender, CommandEventArgs e)
    {
    }


    /// <summary>
    /// Handles the UsersDataList.RowCommand event.
    /// Stores the selected user in the session or navigates pages according to the user's action.
    /// </summary>
    /// <param name="sender">The event source : UsersDataList DataGrid.</param>
    /// <param name="e">The event data.</param>
    public void UsersDataList_RowCommand( // Handles the UsersDataList.RowCommand event.
        Object sender,
        GridViewCommandEventArgs e)
    { // Modifies the DataGrid according to the user's actions.

        switch (e.CommandName.ToLower())
        {
            case "select": // Allows users to be selected.
                // For "select", the command argument is the row index. Setting SelectedIndex first
                // makes SelectedDataKey read that row's key.
                UsersDataList.SelectedIndex = Convert.ToInt16(e.CommandArgument);

                Session.Add("VGUserId", UsersDataList.SelectedDataKey.Value);
                break;
            case "sort": // Allows all the columns to be sorted.
                break;
            case "page": // Allows all the pages to be navigated.
                int IndexPage;

                switch (e.CommandArgument.ToString().ToLower())
                {
                    case "first":
                        IndexPage = 0;
                        break;
                    case "last":
                        IndexPage = UsersDataList.PageCount;
                        break;
                    default:
                        // Numeric arguments are page numbers counted from one. For example, "3"
                        // becomes index 2. A non-numeric argument makes Convert.ToInt16 throw.
                        IndexPage = Convert.ToInt16(e.CommandArgument) - 1;
                        break;
                }

                CurrentPageIndex = IndexPage;

                // The grid is rebound at once so the new page index takes effect in this response.
                ShowUsers();
                break;
        }
    }       // UsersDataList_RowCommand()


    private int CurrentPageIndex
    {
        get { return _currentPageIndex; }
        set { _currentPageIndex = value; }
    }


    private SortDirection CurrentSortDirection
    {
        get { return _currentSortDirection; }
        set { _currentSortDirection = value; }
    }

    private string CurrentSortExpression
    {
        get { return _currentSortExpression; }
        set { _currentSortExpression = value; }
    }

    private void UsersDataList_Sorting(
        object sender,
        GridViewSortEventArgs e)
    {
    }       // UsersDataList_Sorting()

    private void UsersDataList_PageIndexChanging(
        object sender,
        GridViewPageEventArgs e)
    {
    }       // UsersDataList_PageIndexChanging()

    /// <summary>
    /// Shows the users list.
    /// </summary>
    private void ShowUsers()
    {

        // Shows the users in a DataGrid.
        UsersDataList.PageIndex = CurrentPageIndex;
        // Any selection is cleared on every rebind, so callers that want to keep it must save and
        // restore it themselves.
        UsersDataList.SelectedIndex = -1;
        UsersDataList.DataBind();

    }   // ShowUsers()

    private void LoadDetailsView(String UserName)
    {
        Talmerex.VisualGuard.Security.Membership.VGMembership.GetUser(UserName);

    }



    /// <summary>
    /// Handles the UsersDataList.SelectedIndexChanged event.
    /// Switches the user form to edit mode.
    /// </summary>
    /// <param name="sender">The event source : UsersDataList grid.</param>
    /// <param name="e">The event data.</param>
    protected void UsersDataList_SelectedIndexChanged(object sender, EventArgs e)
    {
        
        // Selecting a row puts the form into edit mode for the user whose key was just stored.
        FormViewUser.ChangeMode(FormViewMode.Edit);
    }

    protected void UserDataSource_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // With no user selected the form shows nothing (Mono's data source would otherwise bind
        // the null user it returns as one item).
        e.Cancel = e.InputParameters["repositoryId"] == null;
    }
    protected void GrantBtn_Click(object sender, EventArgs e)
    {
        FormViewRow row = FormViewUser.Row;
        ListBox RolesAvailable = (ListBox)row.FindControl("roleList");
        ListBox RolesGranted = (ListBox)row.FindControl("grantedRolesList");
        Button buttonRevoke = (Button)row.FindControl("RevokeBtn");
        Button buttonGrant = (Button)row.FindControl("GrantBtn");

        //If no Roles granted, remove the null option 
        ListItem nullItem = RolesGranted.Items.FindByValue("NULL");
        // The "NULL" item is a placeholder for an empty list. It is removed before real roles are
        // added so it doesn't sit beside them.
        if (nullItem != null)
        {
            RolesGranted.Items.Remove(nullItem);
        }

        // The items are copied to an array because removing from the collection while enumerating
        // it would throw. The copy lets the loop move items freely.
        ListItem[] items = new ListItem[RolesAvailable.Items.Count];
        RolesAvailable.Items.CopyTo(items, 0);

        foreach (ListItem item in items)
        {
            if (item.Selected == true)
            {
                // The same ListItem is added to the granted list and then removed from the
                // available one, so it moves rather than being duplicated.
                RolesGranted.Items.Add(item);
                RolesAvailable.Items.Remove(item);
            }
        }
    }

    protected void RevokeBtn_Click(object sender, EventArgs e)
    {




        FormViewRow row = FormViewUser.Row;
        ListBox RolesAvailable = (ListBox)row.FindControl("roleList");
        ListBox RolesGranted = (ListBox)row.FindControl("grantedRolesList");
        Button buttonRevoke = (Button)row.FindControl("RevokeBtn");
        Button buttonGrant = (Button)row.FindControl("GrantBtn");

        //If no Roles available, remove the null option 
        ListItem nullItem = RolesAvailable.Items.FindByValue("NULL");
        // This mirrors GrantBtn_Click in the other direction: the available list's placeholder is
        // dropped before revoked roles move into it.
        if (nullItem != null)
        {
            RolesAvailable.Items.Remove(nullItem);
        }

        ListItem[] items = new ListItem[RolesGranted.Items.Count];
        RolesGranted.Items.CopyTo(items, 0);

        foreach (ListItem item in items)
        {
            if (item.Selected == true)
            {
                RolesAvailable.Items.Add(item);
                RolesGranted.Items.Remove(item);
            }
        }
    }
    /// <summary>
    /// Nothing is saved until this runs. The two list boxes together define the whole role set:
    /// every role left available is removed from the user and every granted role is added.
    /// </summary>
    protected void UpdateButton_Click(object sender, EventArgs e)
        {
        FormViewRow row = FormViewUser.Row;
        ListBox RolesAvailable = (ListBox)row.FindControl("roleList");
        ListBox RolesGranted = (ListBox)row.FindControl("grantedRolesList");
        HiddenField userIdHiddenField = (HiddenField)row.FindControl("RepositoryId");

        // The role APIs take arrays of user ids, so the one user id from the hidden field is
        // wrapped in a single-element array.
        String[] UsersID = { userIdHiddenField.Value};
        


        List<Guid> RolesAvailableID = new List<Guid>();

        foreach (ListItem item in RolesAvailable.Items)
        {
            // Every available item's value must parse as a Guid, or the constructor throws before
            // any role is changed.
            RolesAvailableID.Add(new System.Guid(item.Value));
        }

        
            // The remove call is skipped when no roles are left available. The add call below is
            // skipped the same way for an empty granted list.
            if (RolesAvailableID.Count > 0)
            {
                Guid[] roles = RolesAvailableID.ToArray();
                VGSecurityManager.Runtime.Roles.RemoveUsersFromRolesById(UsersID, roles);
            }

            RolesAvailableID.Clear();

            foreach (ListItem item in RolesGranted.Items)
            {
                // The granted list may still hold the "NULL" placeholder when nothing was granted,
                // so it is skipped rather than parsed.
                if (item.Value == "NULL")
                    continue;
                RolesAvailableID.Add(new System.Guid(item.Value));
            }

            if (RolesAvailableID.Count > 0)
            {
                Guid[] roles = RolesAvailableID.ToArray();
                VGSecurityManager.Runtime.Roles.AddUsersToRolesById(UsersID, roles);
            }

        // The grid is rebound so it reflects the new role assignments. This also clears the
        // selection.
        ShowUsers();
    }


    protected void btAdd_Click(object sender, EventArgs e)
    {


        // Insert mode shows the form's insert template. Saving goes through the form's data source
        // and ends in FormViewUser_ItemInserted.
        FormViewUser.ChangeMode(FormViewMode.Insert);
    }

    protected void FormViewUser_ItemInserted(object sender, FormViewInsertedEventArgs e)
    {

        System.Web.UI.Control LabelError = FormViewUser.FindControl("userInsertLabelError");

        System.Web.UI.Control Controluser = FormViewUser.FindControl("UserName");




        Label DynaField = LabelError as Label;
        TextBox Tuser = Controluser as TextBox;

        // On success the error label is hidden and the grid is rebound so the new user appears.
        if (e.Exception == null)
        {
            DynaField.Visible = false;
            ShowUsers();
        }

        else
        {
            DynaField.Visible = true;
            // The message is matched as an exact string. For the password policy error, the label
            // also lists rejected example passwords and the typed user name. The handler reads
            // InnerException directly.
            if (e.Exception.InnerException.Message == "The password supplied is invalid. The password must supplied to the password policy requirements.")
                DynaField.Text = e.Exception.InnerException.Message + "\r\n Invalid Passwords are : 'password', 'talmerex', 'aaa', 'bbb','ccc','" + Tuser.Text + "'";
            else
                DynaField.Text = e.Exception.InnerException.Message;
            // ExceptionHandled stops the exception from propagating. KeepInInsertMode keeps the
            // form open with the entered values so the user can correct them.
            e.ExceptionHandled = true;
            e.KeepInInsertMode = true;
        }

    }

    protected void InsertButton_Click(object sender, EventArgs e)
    {
        
    }

    protected void FormViewUser_ItemUpdated(object sender, FormViewUpdatedEventArgs e)
    {
        // ShowUsers resets SelectedIndex to -1, so the index is saved first and restored after the
        // rebind to keep the edited user selected.
        int SavedIndex = UsersDataList.SelectedIndex;

        ShowUsers();

        UsersDataList.SelectedIndex = SavedIndex;
}

    protected void InsertCancelButton_Click(object sender, EventArgs e)
    {
       

    }
}
