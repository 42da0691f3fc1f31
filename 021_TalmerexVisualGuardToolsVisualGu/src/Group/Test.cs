/*
 * A Windows Forms test window with one button. Clicking it runs, in order, a long series of calls
 * against the default security runtime: authentication in four modes, then users, user profile
 * attributes, groups, roles, permission sets, permissions and event logs. InitializeComponent
 * builds the button, a details-mode list view with four columns, and a small label. The click
 * handler reads and writes only through the runtime. Later steps reuse objects made by earlier
 * ones, such as the current application, the HR role, the branch groups and the permission set, so
 * the order of the calls matters. Most query results are not stored.
 */
using System;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Database;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.UserProfile;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Common.UI.Nodes;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Summary description for Test.
    /// </summary>
    public class Test : System.Windows.Forms.Form
    {
        private string schema = "";
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Custom list view set up in InitializeComponent. It shows the Item, Description, Error
        /// and Parent columns in details view, with full-row and single-item selection, and keeps
        /// its selection visible when it loses focus.
        /// </summary>
        private Talmerex.VisualGuard.Common.UI.Nodes.VGListView listView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
        private System.Windows.Forms.ColumnHeader errorColumnHeader;
        private System.Windows.Forms.ColumnHeader parentColumnHeader;
        /// <summary>
        /// A 15x15 label showing "x", anchored top and right over the list view's top-right corner.
        /// The list starts at x=12 and is 937 wide, so it ends at 949; the label sits at x=934, and
        /// 934+15 gives the same 949.
        /// </summary>
        private System.Windows.Forms.Label closeLogViewLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No security call happens until the button is clicked.
        /// </summary>
        public Test()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Child components are released only on an explicit Dispose, not on the finalizer
            // path, where the managed objects they refer to may already be gone.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases, so the form's own handle and controls are released
            // too.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.listView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.errorColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.parentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.closeLogViewLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(298, 50);
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.Size = new System.Drawing.Size (75, 23);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler (this.button1_Click);
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.Columns.AddRange ( new System.Windows.Forms.ColumnHeader[] 
				{this.nameColumnHeader,
				this.descriptionColumnHeader,
				this.errorColumnHeader,
				this.parentColumnHeader}
                );
            this.listView.Location = new System.Drawing.Point (12, 155);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size (937, 154);
            this.listView.ParentNode = (Node)null;
            this.listView.DefaultActionEnabled = true;
            this.listView.DeleteActionEnabled = true;
            this.listView.DisplayContextMenu = true;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.TabIndex = 5;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;            
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Item";
            this.nameColumnHeader.Width = 150;
            // 
            // descriptionColumnHeader
            // 
            this.descriptionColumnHeader.Text = "Description";
            this.descriptionColumnHeader.Width = 150;
            // 
            // errorColumnHeader
            // 
            this.errorColumnHeader.Text = "Error";
            this.errorColumnHeader.Width = 400;
            // 
            // parentColumnHeader
            //             
            this.parentColumnHeader.Text = "Parent";
            this.parentColumnHeader.Width = 150;	
            
            // 
            // closeLogViewLabel
            // 
            this.closeLogViewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeLogViewLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.closeLogViewLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeLogViewLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.closeLogViewLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.closeLogViewLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;           
            this.closeLogViewLabel.Location = new System.Drawing.Point(934, 155);
            this.closeLogViewLabel.Name = "closeLogViewLabel";
            this.closeLogViewLabel.Size = new System.Drawing.Size(15, 15);
            this.closeLogViewLabel.TabIndex = 6;
            this.closeLogViewLabel.Text = "x";
            this.closeLogViewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 414);
            this.Controls.Add(this.closeLogViewLabel);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.button1);
            this.Name = "Test";
            this.Text = "Test";
            this.ResumeLayout(false);
        }
        #endregion
        
        /// <summary>
        /// Runs every step one after another on the UI thread. Nothing here catches exceptions, so
        /// a throw from any call ends the handler and skips all later steps.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Every call below goes through this single runtime instance, so the objects created,
            // fetched and changed all belong to the same runtime.
            VGSecurityRuntime runtime = VGSecurityManager.DefaultRuntime;
			
            // Four authentication modes are tried in turn. Only the status of the last call, the
            // Active Directory one, is kept and examined below; the other three results are
            // discarded.
            runtime.Authenticate("jsmith", "pwd", VGAuthenticationMode.VisualGuard);
            runtime.Authenticate("sa", "<sa-password>", VGAuthenticationMode.DBUser);
            runtime.Authenticate("", "", VGAuthenticationMode.Windows);            
            // The user name is in domain\name form, with the backslash escaped in the C# string.
            // Status is tested bit by bit with (status & flag) == flag, so one value can carry
            // Failed together with several reason bits.
            VGAuthenticationStatus authStatus = runtime.Authenticate("corp\\jsmith", "pwd", VGAuthenticationMode.ActiveDirectory).Status;
            // Branches on the Failed bit. For example, a status with Failed and LockedOut set
            // enters this block but then fails the next test, because the LockedOut bit is
            // present.
            if (((authStatus & VGAuthenticationStatus.Failed) == VGAuthenticationStatus.Failed)) 
            {
                // Entered only when Failed is set and none of the nine reason bits listed here is
                // present. What remains are the not-authorized, authentication-mode,
                // application-access and account-type bits, which the nested tests tell apart.
                if (((authStatus & VGAuthenticationStatus.FailedUserMustChangedPassword) != VGAuthenticationStatus.FailedUserMustChangedPassword)
                    && ((authStatus & VGAuthenticationStatus.FailedUserLockedOut) != VGAuthenticationStatus.FailedUserLockedOut)
                    && ((authStatus & VGAuthenticationStatus.FailedUserPasswordExpired) != VGAuthenticationStatus.FailedUserPasswordExpired) 
                    && ((authStatus & VGAuthenticationStatus.FailedUserAccountExpired) != VGAuthenticationStatus.FailedUserAccountExpired) 
                    && ((authStatus & VGAuthenticationStatus.FailedUserNotApproved) != VGAuthenticationStatus.FailedUserNotApproved) 
                    && ((authStatus & VGAuthenticationStatus.FailedUserNotExist) != VGAuthenticationStatus.FailedUserNotExist) 
                    && ((authStatus & VGAuthenticationStatus.FailedUserWithActiveSession) != VGAuthenticationStatus.FailedUserWithActiveSession)
                    && ((authStatus & VGAuthenticationStatus.FailedUserPasswordIsNotValid) != VGAuthenticationStatus.FailedUserPasswordIsNotValid)
                    && ((authStatus & VGAuthenticationStatus.FailedUserIsNotDBUser) != VGAuthenticationStatus.FailedUserIsNotDBUser))
                {
                    // Failures carrying the not-authorized bit are split further: first by the
                    // authentication-mode bit, then by the not-Active-Directory-user bit.
                    if ((authStatus & VGAuthenticationStatus.FailedUserIsNotAuthorized) == VGAuthenticationStatus.FailedUserIsNotAuthorized)
                    {
                        if ((authStatus & VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid) != VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid)
                        {
                            if ((authStatus & VGAuthenticationStatus.FailedUserIsNotActiveDirectoryUser) == VGAuthenticationStatus.FailedUserIsNotActiveDirectoryUser)
                            {
                                ;
                            }
                        }
                    }
                    else
                    {
                        // Without the not-authorized bit, this matches a status that has the
                        // not-Windows-user bit but lacks the application-denied bit.
                        if (((authStatus & VGAuthenticationStatus.FailedAccessApplicationDenied) != VGAuthenticationStatus.FailedAccessApplicationDenied)
                            && ((authStatus & VGAuthenticationStatus.FailedUserIsNotWindowsUser) == VGAuthenticationStatus.FailedUserIsNotWindowsUser))
                        {
                            ;
                        }
                    }
                }
            }
            else
            {
                // In the non-failed branch, the status is compared by plain equality with the
                // user-not-in-current-application value, while the authentication-mode bit is
                // still tested by mask.
                if ((authStatus != VGAuthenticationStatus.FailedUserDoesNotExistInCurrentApplication) 
                    && ((authStatus & VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid) != VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid))
                {
                    ;
                }
            }
            // Starts as Success and is passed by ref to each of the three create calls, so each
            // call can overwrite it. The switch below sees whatever the last call, the Active
            // Directory one, left in it.
            VGMembershipCreateStatus createStatus = VGMembershipCreateStatus.Success;
            // Create a new User
            runtime.Membership.CreateUser("jsmith", "pwd", "jsmith@xyz.com", string.Empty, string.Empty, true, "user description", "John", "Smith", ref createStatus);

            // Create a new User
            VGDBUser vgDBUser = new VGDBUser("sa");
            // Adds a membership user for a database login, the same login name used for DBUser
            // authentication above.
            VGMembershipUser addedUser = runtime.Membership.AddDBUser(vgDBUser, ref createStatus);   
                        
            // Create an user with Active Directory user.
            VGActiveDirectoryDomain domain = runtime.Domains.GetAllActiveDirectoryDomains()[0];
            // The domain is element 0 of the Active Directory domain list, and indexing throws if
            // that list is empty. The user name uses the same escaped domain\name form as the
            // authentication call.
            VGMembershipUser adUser =  runtime.Membership.CreateActiveDirectoryUser(domain, "corp\\jsmith", "pwd", null, ref createStatus);            
            // Thirteen create-status values are listed. Any other value matches no case, and
            // execution continues the same way.
            switch (createStatus)
            {
                case VGMembershipCreateStatus.Success:
                    break;
                case VGMembershipCreateStatus.InvalidUserName:
                    break;
                case VGMembershipCreateStatus.InvalidPassword:
                    break;
                case VGMembershipCreateStatus.InvalidQuestion:
                    break;
                case VGMembershipCreateStatus.InvalidAnswer:
                    break;
                case VGMembershipCreateStatus.InvalidEmail:
                    break;
                case VGMembershipCreateStatus.DuplicateUserName:
                    break;
                case VGMembershipCreateStatus.DuplicateEmail:
                    break;
                case VGMembershipCreateStatus.UserRejected:
                    break;
                case VGMembershipCreateStatus.InvalidProviderUserKey:
                    break;
                case VGMembershipCreateStatus.DuplicateProviderUserKey:
                    break;
                case VGMembershipCreateStatus.ExceptionOccurred:
                    break;
                case VGMembershipCreateStatus.DuplicateLogin:
                    break;
            }

            // Change password 
            runtime.Membership.ChangePassword("jsmith", "oldpwd", "newpwd");

			// Give a new password for user
			VGMembershipUser user = runtime.Membership.GetUser("jsmith");
			// ForcePassword takes the user object and a new password only. ChangePassword above
			// also needs the current password.
			runtime.Membership.ForcePassword(user,"newpwd");

            // Update user
			user.FirstName = "Johny";
			user.Title = "Mr";
			user.Comment = "User from IT Team";
			// The lock and approval flags are set along with the name, title, comment and email;
			// one UpdateUser call on the next lines sends all of these changes together.
			user.IsLockedOut = true;
			user.IsApproved = false;
			user.Email = "modified@xyz.com";
			runtime.Membership.UpdateUser(user);

			// Delete user
			runtime.Membership.DeleteUser(user);            
                        
            // List Users
            int totalRecords;                                
            // Called with 0 and int.MaxValue as the paging bounds, sorted by Id in ascending
            // order. totalRecords has to be declared beforehand because it is an out argument.
            runtime.Membership.GetAllUsers(0, int.MaxValue, VGPrincipalSortByColumnType.Id, VGSortOrderType.Ascending, out totalRecords);                 
            runtime.Membership.FindUsersByAuthenticationMode(VGAuthenticationMode.Windows);
            runtime.Membership.FindUsersByEmail("jsmith@xyz.com");
            // Unlike the exact address on the line above, this argument starts with a % character.
            runtime.Membership.FindUsersByEmail("%@corp.example");
            runtime.Membership.FindUsersByFirstName("John");
            runtime.Membership.FindUsersByLastName("Smith");            
            // The state filter takes one state per call, so it is called once for locked-out users
            // and once for approved users.
            runtime.Membership.FindUsersByState(VGMemberShipUserState.LockedOut);                         
            runtime.Membership.FindUsersByState(VGMemberShipUserState.Approved);            
            runtime.Membership.FindUsersByName("jsmith");
                                    
            // create profile
            // Create a first profile attributes
            runtime.Profile.CreateProfileAttribute("CompanyName", VGProfileDataType.String, "Company Name", "This attribute represents company name of the user");
            // Create some profile attributes
            runtime.Profile.CreateProfileAttribute("Age", VGProfileDataType.Int32, "Age", "This attribute represents an age of the user", 150, string.Empty, true, false, false, true, 0, "Primary Information", string.Empty, VGAttribute_InformationType.Personal);
            // Created with the same short four-argument overload as the company-name attribute.
            // The age attribute above uses the long overload with a section label and an
            // information type.
            runtime.Profile.CreateProfileAttribute("ProfilePic", VGProfileDataType.Image, "ProfilePicture", "This attribute represents a profile picture of the user");                        
            
            // Only searchable attributes are returned. All four searches below use element 0,
            // whatever its data type, and indexing throws if the list is empty.
            List<VGProfileAttribute> _userProfileAttributeList = runtime.Profile.GetAllSearchableProfileAttributes();                          
            // Four overloads of the same search run against that one attribute: with two integers,
            // one integer, a date, and a boolean.
            runtime.Membership.FindUsersByProfileAttributeValue(_userProfileAttributeList[0], 15, 20);                      
            runtime.Membership.FindUsersByProfileAttributeValue(_userProfileAttributeList[0], 15);
            runtime.Membership.FindUsersByProfileAttributeValue(_userProfileAttributeList[0], DateTime.Now.Date);
            runtime.Membership.FindUsersByProfileAttributeValue(_userProfileAttributeList[0], true);            
            
            // -- business code in VGPrincipal
            VGIPrincipal principal = runtime.Principal;
            // Roles and permissions are read from the runtime's principal object rather than
            // through the Membership or Roles APIs.
            VGRole[] roles = principal.Roles;
            
            List<VGPermission> userPermissions = principal.GetAllCurrentPermissions();
            // Saves the principal's profile values through the ProfileValues object.
            principal.ProfileValues.Save();

            // Managing Group management

            // Create a group
            VGGroup companyBranch = runtime.Groups.CreateGroup("HR Department", "This group represents a HR Division", null);
            // Create subgroups for the company branch group
            VGGroup branchA = runtime.Groups.CreateGroup("HR Department- Branch A", companyBranch);
            // Subgroups are created by passing the parent group object. The top-level group used
            // the three-argument overload with null as its parent.
            VGGroup branchB = runtime.Groups.CreateGroup("HR Department- Branch B", companyBranch);
            VGGroup branchC = runtime.Groups.CreateGroup("HR Department- Branch C", companyBranch);

            // Updating a group:
            companyBranch.Description = "HR Division";
            companyBranch.Data1 = "Data1 - You can store any important information here";
            companyBranch.Data2 = "Data2 - You can store any important information here";
            companyBranch.Data3 = "Data3 - You can store any important information here";
            companyBranch.Name = "HR Dept";
            // A single UpdateGroup call sends the new description, the three data fields and the
            // new name together.
            runtime.Groups.UpdateGroup(companyBranch);

            // Delete a group from company branch
            runtime.Groups.DeleteGroup(branchC);

            // Create profile attribute 
            VGGroupProfileAttribute groupCodeProfileAttribute = runtime.Groups.CreateProfileAttribute("BranchCode", VGCommonProfileDataType.String, "BranchCode", "This attribute represents a branch code");
            VGGroupProfileAttribute bActiveProfileAttribute = runtime.Groups.CreateProfileAttribute("IsBranchActive", VGCommonProfileDataType.Boolean, "IsActive", "This attribute represents if branch is active");
            // A list-valued attribute needs a definition object holding its allowed items and a
            // default. The zone values set on the branches below are taken from this item list.
            VGProfileAttributeDefinitionDropDownList branchZoneAttributeDefinition = new VGProfileAttributeDefinitionDropDownList ();
            branchZoneAttributeDefinition.Items = new string[] {"Zone 1","Zone 2","Zone 3"};
            branchZoneAttributeDefinition.DefaultValue = "Zone 1";
            VGGroupProfileAttribute branchZoneProfileAttribute = runtime.Groups.CreateProfileAttribute("BranchZone", VGCommonProfileDataType.ListValue, "BranchZone", "This attribute represents if branch is active", true, false, false, true, 1, "Basic Information",branchZoneAttributeDefinition);

            // You can associate profile attribute to the group
            branchA.SetValue<String>(groupCodeProfileAttribute.Id, "Code_442");
            // SetValue is keyed by the attribute's Id, and its type argument follows the
            // attribute's data type: String for the code, Boolean for the active flag.
            branchA.SetValue<Boolean>(bActiveProfileAttribute.Id, true);
            // The list-valued attribute is set with a String type argument, using one of the item
            // strings from its definition.
            branchA.SetValue<String>(branchZoneProfileAttribute.Id, "Zone 2");
            // Once you modified the group making sure to call updateGroup method
            runtime.Groups.UpdateGroup(branchA);

            // Branch B gets a different code, false for active, and the default zone. The searches
            // below can then tell the branches apart: Code_442, true and Zone 2 correspond to A;
            // false and Zone 1 correspond to B.
            branchB.SetValue<String>(groupCodeProfileAttribute.Id, "Code_443");
            branchB.SetValue<Boolean>(bActiveProfileAttribute.Id, false);
            branchB.SetValue<String>(branchZoneProfileAttribute.Id, "Zone 1");
            // Once you modified the group making sure to call updateGroup method
            runtime.Groups.UpdateGroup(branchB);

            // Get all groups
            List<VGGroup> groups = runtime.Groups.GetAllGroup();
            // Get all child group
            runtime.Groups.GetAllDescendantGroupsFromGroup(companyBranch);
            // Get all parent groups of Branch A
            runtime.Groups.GetAllParentGroups(branchA);

            // Find group by name
            runtime.Groups.FindGroupsByName("HR Department");
            // The % characters make this a pattern, while the line above passes a plain name.
            runtime.Groups.FindGroupsByName("%Department%");

            // Each search pairs an attribute Id with one of the values set on branch A or branch B
            // above.
            runtime.Groups.FindGroupsByProfileAttributeValue(groupCodeProfileAttribute.Id, "Code_442");
            runtime.Groups.FindGroupsByProfileAttributeValue(bActiveProfileAttribute.Id, false);
            runtime.Groups.FindGroupsByProfileAttributeValue(bActiveProfileAttribute.Id, true);
            runtime.Groups.FindGroupsByProfileAttributeValue(branchZoneProfileAttribute.Id, "Zone 1");
            runtime.Groups.FindGroupsByProfileAttributeValue(branchZoneProfileAttribute.Id, "Zone 2");

            // Adding an user to a group
            VGMembershipUser user_A = runtime.Membership.GetUser("jsmith");
            // The membership changes run only when GetUser returned a user, so a null result skips
            // them.
            if (user_A != null)
            {
                // The user is added to branch A and removed again right away, so branch A ends up
                // without this user.
                runtime.Groups.AddUserToGroup(user_A, branchA);
                // Removing an user from a group
                runtime.Groups.RemoveUserFromGroup(user_A, branchA);
            }

            // Managing Role management
            VGApplication application;
            // Fetched once and reused below for roles, permission sets, permissions and event
            // logs.
            application = runtime.Application.GetCurrentApplication();

            // Create a couple of roles
            VGRole roleHROperations = runtime.Roles.CreateRole("Role_HROperations", "Role HR operations", application);
            // Both roles belong to the current application. The second one is deleted a few lines
            // below, using DeleteRole's two-argument overload.
            VGRole roleEmployeeOperations = runtime.Roles.CreateRole("Role_EmployeeOperations", "Role Employee Operations", application);

            // Update role
            roleHROperations.Comment = "This role is responsible for HR operations ";

            // A shared role is created without an application argument, unlike the two roles
            // above.
            VGRole roleShared = runtime.Roles.CreateSharedRole("SharedRole", "This is shared Role");
            // Sends the comment set on the HR role just above.
            runtime.Roles.UpdateRole(roleHROperations);

            // Delete a role
            runtime.Roles.DeleteRole(roleEmployeeOperations,true);

			
            // Create some  profile attribue for role:
            VGRoleProfileAttribute roleAttrA =  runtime.Roles.CreateProfileAttribute ("AttrA", VGCommonProfileDataType.String);
            // Role attributes are created with only a name and a data type. The values assigned on
            // the HR role below follow these types: a string, a boolean, a date and an integer.
            VGRoleProfileAttribute roleAttrB =  runtime.Roles.CreateProfileAttribute ("AttrB", VGCommonProfileDataType.Boolean);
            VGRoleProfileAttribute roleAttrC =  runtime.Roles.CreateProfileAttribute ("AttrC", VGCommonProfileDataType.DateTime);
            VGRoleProfileAttribute roleAttrCInt =  runtime.Roles.CreateProfileAttribute ("AttrC", VGCommonProfileDataType.Int32);

            // Assign values to the attribute
            roleHROperations.SetValue(roleAttrA.Id,"Some information");
            // Values are keyed by each attribute's Id, in the same way as the group attributes.
            roleHROperations.SetValue(roleAttrB.Id,true);
            roleHROperations.SetValue(roleAttrC.Id,DateTime.Now.Date);
            roleHROperations.SetValue(roleAttrCInt.Id,100);
            
            // After updating a role, make sure to call this method
            runtime.Roles.UpdateRole(roleHROperations);

            // Get a list of role
            IList<VGRole> roleList;
            IList<VGRole> roleListShared;
            // The first call takes no filter argument. Its result is replaced below by the call
            // restricted to the current application.
            roleList = runtime.Roles.GetAllRolesAsCollection();
            roleListShared = runtime.Roles.GetAllSharedRolesAsCollection();

            // Reassigns roleList, so from here on it holds only the current application's roles.
            roleList = runtime.Roles.GetAllRolesAsCollection(application);

            // Get all roles of an user
            VGMembershipUser user2 = runtime.Membership.GetUser("jsmith");
            // UserRoles stays null when no user was found, so GetAllRolesForUser is never called
            // with null.
            List<VGRole> UserRoles = user2 != null ? runtime.Roles.GetAllRolesForUser(user2) : null;

            // Find roles by name
            runtime.Roles.FindRolesByName("Role_HROperations", application.Id);

            // Find roles using profile attributes
            runtime.Roles.FindRolesByProfileAttributeValue(roleAttrA.Id, "Some information");
            // Each search uses an attribute Id with the same value assigned to the HR role above.
            runtime.Roles.FindRolesByProfileAttributeValue(roleAttrB.Id, true);
            runtime.Roles.FindRolesByProfileAttributeValue(roleAttrC.Id, DateTime.Now.Date);
            runtime.Roles.FindRolesByProfileAttributeValue(roleAttrCInt.Id, 100);

            // Associate user to role
            VGMembershipUser user1 = runtime.Membership.GetUser("jsmith");
            // The same null guard as for groups: the role membership calls run only when a user
            // came back.
            if (user1 != null)
            {
                // The user is added to the HR role and then removed, so the role ends up without
                // this user.
                runtime.Roles.AddUserToRole(user1, roleHROperations);
                // Remove user from role
                runtime.Roles.RemoveUserFromRole(user1, roleHROperations);
            }

            // Managing Permission Set Management

            VGPermissionSet psRole, psTemp;
            // Both permission sets belong to the current application. The second is deleted a few
            // lines below.
            psRole = runtime.PermissionSets.CreatePermissionSet("HR_permissions", "It contains a collection of HR permissions", application);
            psTemp = runtime.PermissionSets.CreatePermissionSet("temp_permissionset", "temp permissionSet", application);

            // Updating permission set
            psRole.Comment = "updated description of ps";
            psRole.Name = "permissionset_HR";
            // Sends the new comment and name in one call.
            runtime.PermissionSets.UpdatePermissionSet(psRole);

            // Deleting a permission set
            runtime.PermissionSets.DeletePermissionSet(psTemp);

            // Retrieving permission set
            runtime.PermissionSets.GetAllPermissionSets(0, int.MaxValue);
            // Uses the same 0 and int.MaxValue bounds as the call above, but restricted to the
            // current application.
            runtime.PermissionSets.GetPermissionSetByApplication(application, 0, int.MaxValue);

            // Permission managemnet
            VGPermission permPSetRW;
            VGPermission tempPs;
            // Both permissions are created in the current application. The first is renamed and
            // updated; the second is deleted further down.
            permPSetRW = runtime.Permissions.CreatePermission(application, "CanManageEmployeeProfile", "CanManageEmployeeProfile permission");
            tempPs = runtime.Permissions.CreatePermission(application, "CanManageLeavePolicy", "CanManageLeavePolicy permission");

            // Update a permission 
            permPSetRW.Description = "updated description of CanManageEmployeeProfile";
            permPSetRW.Name = "Perm_CanManageEmployeeProfile";
            // The new description and name are sent together.
            runtime.Permissions.UpdatePermission(permPSetRW);

            // Delete a permission
            runtime.Permissions.DeletePermission(tempPs);

            // Get all folder permission by app
            List<VGPermissionFolder> folder = runtime.Permissions.GetAllFolderByAppId(application.Id);

            // Get all permissions of an specific app, role, group
            runtime.Permissions.GetAllPermissionByApp(application);
            // GetAllPermission is overloaded for a role and for a group.
            runtime.Permissions.GetAllPermission(roleHROperations);
            runtime.Permissions.GetAllPermission(companyBranch);

            // Takes the Id of element 0 of the folder list, and indexing throws if the application
            // has no permission folders.
            Guid forlderId = folder[0].Id;
            // Get all permissions by folder
            runtime.Permissions.GetPermissionsByFolderId(application, forlderId);

            // Associate a permission to a permission set
            runtime.PermissionSets.GrantPermissionToPermissionSet(permPSetRW, psRole);
            // The second grant is revoked right after, so among these calls only the first
            // permission remains granted to the set.
            runtime.PermissionSets.GrantPermissionToPermissionSet(tempPs, psRole);
            runtime.PermissionSets.RevokePermissionToPermissionSet(tempPs, psRole);
            
            // Associate a permission to a role
            runtime.Roles.GrantPermissionToRole(roleHROperations,permPSetRW);
            // The same grant-and-revoke pattern applied to the HR role directly.
            runtime.Roles.GrantPermissionToRole(roleHROperations,tempPs);
            runtime.Roles.RevokePermissionFromRole(roleHROperations, tempPs);

            // Grant permission set to role
            runtime.PermissionSets.GrantPermissionSetToRole(roleHROperations, psRole);
            // The set is granted to the role and revoked right away, so the role ends without it.
            runtime.PermissionSets.RevokePermissionSetToRole(roleHROperations, psRole);

            // Grant permission set to permission set
            runtime.PermissionSets.GrantPermissionSetToPermissionSet(psTemp, psRole);
            runtime.PermissionSets.RevokePermissionSetToPermissionSet(psTemp, psRole);

			// Managing Event Managemnt
			// event managemnt
			// Get list of logs of a specific application
			runtime.EventLogs.GetAllEventLogByApplication(application);
			// Get list of logs of a specified  period- count only the total number of rows
			int totalCount = 0;
            // The window for the log queries is built from dates only, so both ends fall at
            // midnight.
            DateTime startDate, endDate;
            endDate = DateTime.Now.Date;
			// TimeSpan(30,0,0,0,0) is 30 days, so the window starts at midnight 30 days before
			// today.
			startDate = endDate.Subtract(new TimeSpan(30, 0, 0, 0, 0));
            // Holds the local date at midnight, the same value as endDate, and is passed as the
            // end of the window in the calls below.
            DateTime utcYesterday = DateTime.Now.Date;
			// totalCount must be assigned before it can be passed by ref, hence the 0 above. The
			// call can write a new value into it.
			runtime.EventLogs.GetAllEventLogByApplication(application, startDate, utcYesterday, 0, Int32.MaxValue, ref totalCount);
			
			// Get all event logs of a specified user
			runtime.EventLogs.GetAllEventLogByUsername("jsmith", startDate, utcYesterday, 0, Int32.MaxValue, ref totalCount);

			// Get all the event logs
			runtime.EventLogs.GetAllEventLog();
			
			// Get the event logs by event log category with specific date filter
			runtime.EventLogs.GetAllEventLogByCategory(VGLogCategory.Application, startDate,utcYesterday);
			
			// Register custom VGEventIds for the applicaiton
			runtime.EventLogs.AddCustomVGEventId(101, "Viewing employee");
			// Registers ids 101 to 106. The log entries below use 101 and 103, and 106 is later
			// looked up and deleted.
			runtime.EventLogs.AddCustomVGEventId(102, "Viewing customer");
			runtime.EventLogs.AddCustomVGEventId(103, "Change employee salary");
            runtime.EventLogs.AddCustomVGEventId(104, "Viewing sales order");
            runtime.EventLogs.AddCustomVGEventId(105, "SalesOrder modified");
            runtime.EventLogs.AddCustomVGEventId(106, "SalesOrder deleted");

			// Write an event log entry for the application
            StringDictionary infoDictionary1 = new StringDictionary();		            
			// The keys match the [p:EmployeeName] and [p:Id] placeholders in the message template
			// passed with event id 101.
			infoDictionary1.Add("Id","143");
			infoDictionary1.Add("EmployeeName","Peter");
            // Event id 101 is one of the custom ids registered above, and the trace level is
            // Information.
            VGLogEntry entry1 = new VGLogEntry(101, "View Employee", "Consultation of Employee: [p:EmployeeName] [p:Id]", TraceEventType.Information, infoDictionary1);
			runtime.WriteLog(entry1);

			// Another example for writing an event log entry
			infoDictionary1.Add("OldSal","5000");
			// More keys are added to the same StringDictionary. Its Add throws on a key that is
			// already present, so only new names can be added here. The second template refers to
			// OldSal, NewSal and EmployeeName.
			infoDictionary1.Add("NewSal","6000");
            VGLogEntry entry2 = new VGLogEntry(103, "Change employee salary", "Changed employee salary from [p:OldSal] to [p:NewSal], for employee: [p:EmployeeName] ", TraceEventType.Information, infoDictionary1);				
			runtime.WriteLog(entry2);

			// once the necessary parameters are filled via interface, an entry can be written
			// as shown below
			VGLogger.Write(entry1);
			// The first entry is written through three routes: the runtime, the static logger and
			// the static security manager.
			VGSecurityManager.WriteLog(entry1);
				
			// Get a specified custom VGEventId
			VGEventId customEventIdToDelete = runtime.EventLogs.GetAllCustomEventIds().Find(delegate(VGEventId x) { return x.EventId == 106; });
			// Delete a custom event from store
			runtime.EventLogs.DeleteCustomVGEventId(customEventIdToDelete);

			// Clears all logs for a specific application
			runtime.EventLogs.ClearLog(application);
            // Clears log within certain period for a specific applicaiton
			DateTime today = DateTime.Now.Date;
            // The second ClearLog overload takes a date 15 days before today's midnight, computed
            // the same way as the 30-day window above.
            runtime.EventLogs.ClearLog(application,today.Subtract(new TimeSpan(15,0,0,0,0)));
        }
    }
} 
