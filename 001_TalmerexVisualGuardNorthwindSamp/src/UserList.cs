/*
 * Shows membership users from VGMembership in a read-only grid bound through
 * VGMembersBindingSource, with a navigator strip for adding, deleting and filtering by email. On
 * load it writes a log entry and calls RefreshData, which reloads every user and recomputes
 * whether adding is allowed. Add, delete and filter all end by replacing the binding source's
 * data, so the grid never edits the list in place. The filter remembers its last text in
 * currentFilter so repeated validation with unchanged text does not requery.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.NorthwindSample
{
    public partial class UserList
    {
        public UserList()
        {
            // Load is subscribed before InitializeComponent, so the first RefreshData runs only
            // once the grid and binding source exist.
            Load += UserList_Load;
            currentFilter = "";
            InitializeComponent();
        }

        private void UserList_Load(object sender, EventArgs e)
        {
            VGLogger.Write(new VGLogEntry(108, "Viewing User List", "Consultation of User List by Username: [tab][userid] ", TraceEventType.Information));
            RefreshData();
        }

        private void BindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            AddNewUser form = new AddNewUser();
            if (form.ShowDialog() == DialogResult.OK)
            {
                RefreshData();
                // select new user
                foreach (DataGridViewRow row in dgvUserList.Rows)
                {
                    // DataBoundItem is typed as object, so this is a reference comparison: a row
                    // is selected only if the reloaded list holds the very object returned as
                    // form.User.
                    if (row.DataBoundItem == form.User)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        private void BindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            // Zero or one selected row takes the single-user path, falling back to CurrentRow when
            // nothing is selected; two or more take the loop below.
            if (dgvUserList.SelectedRows.Count < 2)
            {
                DataGridViewRow selectedRow;
                if (dgvUserList.SelectedRows.Count == 0)
                {
                    selectedRow = dgvUserList.CurrentRow;
                }
                else
                {
                    selectedRow = dgvUserList.SelectedRows[0];
                }

                if (selectedRow != null)
                {
                    VGMembershipUser user = (VGMembershipUser)selectedRow.DataBoundItem;
                    try
                    {
                        // Native accounts are deleted by user name, Windows accounts by an
                        // NTAccount built from the same name; any other mode only shows a message.
                        switch (user.AuthenticationMode)
                        {
                            case VGAuthenticationMode.Native:
                                if (VGMembership.DeleteUser(user.UserName))
                                {
                                    dgvUserList.Rows.Remove(selectedRow);
                                }

                                break;
                            case VGAuthenticationMode.Windows:
                                if (VGMembership.DeleteWindowsAccount(new NTAccount(user.UserName)))
                                {
                                    dgvUserList.Rows.Remove(selectedRow);
                                }

                                break;
                            default:
                                MessageBox.Show("this type of user is not supported");
                                break;
                        }
                    }
                    catch (VGIsMemberOfAnotherApplicationException ex)
                    {
                        var argex = ex;
                        MessageBox.Show("Unable to delete this user" + Environment.NewLine + argex.Message);
                    }
                }
                else
                {
                    // Returning here skips the RefreshData call at the end when there is no row to
                    // act on.
                    return;
                }
            }
            else
            {
                // Every selected user goes through DeleteUser whatever its authentication mode,
                // and a user that throws VGIsMemberOfAnotherApplicationException is skipped
                // without a message.
                foreach (DataGridViewRow selectedRow in dgvUserList.SelectedRows)
                {
                    VGMembershipUser user = (VGMembershipUser)selectedRow.DataBoundItem;
                    try
                    {
                        if (VGMembership.DeleteUser(user.UserName))
                        {
                            dgvUserList.Rows.Remove(selectedRow);
                        }
                    }
                    catch (VGIsMemberOfAnotherApplicationException)
                    {
                    }
                }
            }

            // Reloading after deletion also recomputes AllowNew, since removing users lowers
            // Count.
            RefreshData();
        }

        private void RefreshData()
        {
            VGMembersBindingSource.DataSource = VGMembership.GetAllUsers();
            // Adding stays enabled only while the limit is above the current count; for example
            // MaxUsers 10 and Count 10 gives false.
            VGMembersBindingSource.AllowNew = VGMembership.MaxUsers > VGMembership.Count;
        }

        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditCurrentUser();
        }

        private void dgvUserList_DoubleClick(object sender, EventArgs e)
        {
            EditCurrentUser();
        }

        private void EditCurrentUser()
        {
            if (dgvUserList.CurrentRow != null)
            {
                EditUser editor = new EditUser() { User = (VGMembershipUser)dgvUserList.CurrentRow.DataBoundItem };
                editor.ShowDialog(this);
            }
        }

        private void filterToolStripTextBox_Validated(object sender, EventArgs e)
        {
            FilterData();
        }

        private string currentFilter;

        private void FilterData()
        {
            // The stored text is untrimmed, so changing "a" to "a " counts as a change and reruns
            // the search.
            if ((currentFilter ?? "") != (filterToolStripTextBox.Text ?? ""))
            {
                // Whitespace-only text, such as "  ", clears the filter by reloading all users
                // instead of searching for an empty email.
                if (filterToolStripTextBox.Text.Trim().Length == 0)
                {
                    RefreshData();
                }
                else
                {
                    VGMembersBindingSource.DataSource = VGMembership.FindUsersByEmail(filterToolStripTextBox.Text.Trim());
                }

                currentFilter = filterToolStripTextBox.Text;
            }
        }
    }
}
