using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Domain;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Common.UI.ADFinder
{
    /// <summary>
    /// Finds Windows accounts in the directory of the computer's domain: the user types part of a
    /// name, Search lists the users and groups whose account or common name contains it, and OK
    /// returns the checked ones (one only unless several may be chosen), keyed by their SID.
    /// </summary>
    public class frmAddWindowUser : Form
    {
        private readonly bool multiSelect;
        private readonly Dictionary<string, ADEntityUI> foundUsers = new Dictionary<string, ADEntityUI>();
        private readonly Dictionary<string, ADEntityUI> selectedUsers = new Dictionary<string, ADEntityUI>();
        private readonly TextBox searchTextBox;
        private readonly Button searchButton;
        private readonly ListView resultListView;
        private readonly Button okButton;
        private readonly Button cancelButton;

        /// <summary>
        /// A finder for the repository of the runtime; the accounts come from the computer's domain
        /// whatever the repository.
        /// </summary>
        public frmAddWindowUser(VGSecurityRuntime runtime, VGRepository repository, bool multiSelect)
        {
            this.multiSelect = multiSelect;

            this.Text = Properties.Resources.FindWindowsAccountsCaption;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(520, 360);
            this.MinimumSize = new Size(400, 300);

            Label searchLabel = new Label();
            searchLabel.Text = Properties.Resources.FindWindowsAccountsLabel;
            searchLabel.Location = new Point(12, 15);
            searchLabel.AutoSize = true;

            this.searchTextBox = new TextBox();
            this.searchTextBox.Location = new Point(12, 36);
            this.searchTextBox.Size = new Size(400, 20);
            this.searchTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.searchButton = new Button();
            this.searchButton.Text = Properties.Resources.SearchButtonText;
            this.searchButton.Location = new Point(424, 34);
            this.searchButton.Size = new Size(84, 24);
            this.searchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.searchButton.Click += (sender, e) => Search();

            this.resultListView = new ListView();
            this.resultListView.View = View.Details;
            this.resultListView.FullRowSelect = true;
            this.resultListView.CheckBoxes = multiSelect;
            this.resultListView.MultiSelect = false;
            this.resultListView.HideSelection = false;
            this.resultListView.Location = new Point(12, 68);
            this.resultListView.Size = new Size(496, 244);
            this.resultListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.resultListView.Columns.Add(Properties.Resources.AccountColumnText, 200);
            this.resultListView.Columns.Add(Properties.Resources.NameColumnText, 280);
            this.resultListView.ItemChecked += (sender, e) => UpdateOkButton();
            this.resultListView.SelectedIndexChanged += (sender, e) => UpdateOkButton();
            this.resultListView.DoubleClick += (sender, e) => { if (!multiSelect && this.okButton.Enabled) { this.okButton.PerformClick(); } };

            this.okButton = new Button();
            this.okButton.Text = Properties.Resources.OkButtonText;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(352, 324);
            this.okButton.Size = new Size(75, 25);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Click += (sender, e) => CollectSelection();

            this.cancelButton = new Button();
            this.cancelButton.Text = Properties.Resources.CancelButtonText;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(433, 324);
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.Controls.AddRange(new Control[] { searchLabel, this.searchTextBox, this.searchButton, this.resultListView, this.okButton, this.cancelButton });
            this.AcceptButton = this.searchButton;
            this.CancelButton = this.cancelButton;
            UpdateOkButton();
        }

        /// <summary>
        /// The accounts chosen with OK, keyed by their SID (S-1-5-...).
        /// </summary>
        public Dictionary<string, ADEntityUI> DictionaryADUsers
        {
            get { return this.selectedUsers; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.selectedUsers.Clear();
            this.searchTextBox.Focus();
        }

        /// <summary>
        /// Lists the users and groups of the domain whose account or common name contains the text.
        /// </summary>
        private void Search()
        {
            this.resultListView.BeginUpdate();
            this.resultListView.Items.Clear();
            this.foundUsers.Clear();
            try
            {
                using (new WaitCursor())
                {
                    foreach (ADEntityUI entity in FindAccounts(this.searchTextBox.Text.Trim()))
                    {
                        string sid = entity.SidString;
                        if (this.foundUsers.ContainsKey(sid))
                        {
                            continue;
                        }
                        this.foundUsers.Add(sid, entity);
                        ListViewItem item = new ListViewItem(entity.LoginName);
                        item.SubItems.Add(CommonName(entity.Entity.Name));
                        item.Tag = sid;
                        this.resultListView.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format(Properties.Resources.DirectorySearchError, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.resultListView.EndUpdate();
                UpdateOkButton();
            }
            if (this.resultListView.Items.Count == 0)
            {
                MessageBox.Show(this, Properties.Resources.NoAccountFound, this.Text);
            }
        }

        /// <summary>
        /// The users and groups of the current domain matching the text (all of them when empty).
        /// </summary>
        private static IEnumerable<ADEntityUI> FindAccounts(string text)
        {
            string escaped = EscapeFilter(text);
            string match = escaped.Length == 0 ? "*" : "*" + escaped + "*";
            string filter = "(&(|(objectCategory=person)(objectCategory=group))(objectSid=*)(|(sAMAccountName=" + match + ")(cn=" + match + ")))";
            using (DirectoryEntry root = new DirectoryEntry())
            using (DirectorySearcher searcher = new DirectorySearcher(root, filter, new string[] { "objectSid", "sAMAccountName", "objectClass" }))
            {
                searcher.SizeLimit = 500;
                string domain = Environment.UserDomainName;
                foreach (SearchResult result in searcher.FindAll())
                {
                    DirectoryEntry entry = result.GetDirectoryEntry();
                    byte[] sid = result.Properties["objectSid"].Count > 0 ? result.Properties["objectSid"][0] as byte[] : null;
                    string account = result.Properties["sAMAccountName"].Count > 0 ? Convert.ToString(result.Properties["sAMAccountName"][0]) : CommonName(entry.Name);
                    if (sid != null)
                    {
                        string loginName = domain + "\\" + account;
                        bool isGroup = result.Properties["objectClass"].Contains("group");
                        VGActiveDirectoryEntity entity = isGroup
                            ? (VGActiveDirectoryEntity)new VGActiveDirectoryGroup(loginName, entry.Path, sid)
                            : new VGActiveDirectoryAccount(loginName, entry.Path, sid, VGDomainType.ActiveDirectory);
                        yield return new ADEntityUI(entity, sid, loginName);
                    }
                }
            }
        }

        private static string EscapeFilter(string text)
        {
            return text.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// "CN=John Doe" gives "John Doe".
        /// </summary>
        private static string CommonName(string name)
        {
            int index = name == null ? -1 : name.IndexOf('=');
            return index < 0 ? name : name.Substring(index + 1);
        }

        private IEnumerable<ListViewItem> ChosenItems()
        {
            if (this.multiSelect)
            {
                foreach (ListViewItem item in this.resultListView.CheckedItems)
                {
                    yield return item;
                }
            }
            else
            {
                foreach (ListViewItem item in this.resultListView.SelectedItems)
                {
                    yield return item;
                }
            }
        }

        private void UpdateOkButton()
        {
            this.okButton.Enabled = ChosenItems().GetEnumerator().MoveNext();
        }

        private void CollectSelection()
        {
            this.selectedUsers.Clear();
            foreach (ListViewItem item in ChosenItems())
            {
                string sid = (string)item.Tag;
                this.selectedUsers[sid] = this.foundUsers[sid];
            }
        }
    }
}
