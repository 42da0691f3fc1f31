/*
 * A dialog that reports the outcome of an action on several users. It shows an optional success
 * message with an accept icon, then a warning with a list of the given users by user name, first
 * name and last name, each with an icon. A static image list caches one icon per pair of module
 * name and admin flag. FillUsersInListView adds icons to that list, and each UserItem looks up its
 * icon by the same key, so the two key formats must stay identical. Clicking OK closes the dialog
 * with DialogResult.OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    public class MessageboxForm : Form
    {
        /// <summary>
        /// Static, so icons added while one dialog is open are kept and reused by later dialogs
        /// with the same key.
        /// </summary>
        private static ImageList imglist = new ImageList();

        private IContainer components;
        private Label lblMessageSucceded;
        private GroupBox pnlSucceded;
        private PictureBox pictureBox2;
        private GroupBox pnlFailed;
        private PictureBox pictureBox1;
        private Button btnOK;
        private ListView lstviewUsers;
        private ColumnHeader columnHeaderUserName;
        private ColumnHeader columnHeaderFirstName;
        private ColumnHeader columnHeaderLastName;
        private Label lblMessageFailed;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;

        public MessageboxForm(int usersSucceeded, string strMessageForSucceededUsers, string strTitle, string strMessageForFailedUsers, List<VGMembershipUIUser> lst)
        {
            InitializeComponent();
            // With zero or fewer succeeded users, the success group box is removed and the form is
            // made 35 pixels shorter to close the gap. The box is at index 0 because it is the
            // first control added to the table layout.
            if (usersSucceeded <= 0)
            {
                tableLayoutPanel1.Controls.RemoveAt(0);
                this.Height -= 35;
            }
            this.Text = strTitle;
            this.lblMessageSucceded.Text = strMessageForSucceededUsers;
            lblMessageFailed.Text = strMessageForFailedUsers;

            FillUsersInListView(lst);
            pictureBox1.Image = ImageResource.Warning.ToBitmap();	
        }

        /// <summary>
        /// Failure-only constructor: the success box stays in place, and its label keeps its
        /// designer text.
        /// </summary>
        public MessageboxForm(string strTitle, string strMessageForFailedUsers, List<VGMembershipUIUser> lst)
        {
            InitializeComponent();
            this.Text = strTitle;
            lblMessageFailed.Text = strMessageForFailedUsers;

            FillUsersInListView(lst);
            pictureBox1.Image = ImageResource.Warning.ToBitmap();	
        }

        private void btnOK_Click_1(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void FillUsersInListView(List<VGMembershipUIUser> lst)
        {
            foreach (VGMembershipUIUser user in lst)
            {
                // A user without identity information adds no icon key. Its row is still added
                // below, and UserItem then leaves its image unset.
                if (user.EngineMembershipUser != null && user.EngineMembershipUser.IdentityInformation != null)
                {
                    string key = user.EngineMembershipUser.IdentityInformation.ModuleName + "," + user.IsAdmin.ToString();
                    // Only the first user seen for a key supplies the icon, so two non-admin users
                    // from the same module share one image. A null Type adds nothing, which lets a
                    // later user with the same key still supply the icon.
                    if (!imglist.Images.ContainsKey(key))
                    {

                        if (user.Type != null)
                            imglist.Images.Add(key, user.Type);
                    }
                }

                UserItem lst2 = new UserItem(user);
                this.lstviewUsers.Items.Add(lst2);
            }

            // Assigned after the loop; UserItem reads indexes straight from the static list, so
            // the order of these steps does not change which image each row gets.
            this.lstviewUsers.SmallImageList = imglist;
        }

        ///<summary>
        /// Disposes resources used by this form.
        ///</summary>
        ///<param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageboxForm));
            this.lblMessageSucceded = new System.Windows.Forms.Label();
            this.pnlSucceded = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlFailed = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lstviewUsers = new System.Windows.Forms.ListView();
            this.columnHeaderUserName = (new System.Windows.Forms.ColumnHeader());
            this.columnHeaderFirstName = (new System.Windows.Forms.ColumnHeader());
            this.columnHeaderLastName = (new System.Windows.Forms.ColumnHeader());
            this.lblMessageFailed = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSucceded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlFailed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessageSucceded
            // 
            resources.ApplyResources(this.lblMessageSucceded, "lblMessageSucceded");
            this.lblMessageSucceded.Name = "lblMessageSucceded";
            // 
            // pnlSucceded
            // 
            resources.ApplyResources(this.pnlSucceded, "pnlSucceded");
            this.pnlSucceded.Controls.Add(this.pictureBox2);
            this.pnlSucceded.Controls.Add(this.lblMessageSucceded);
            this.pnlSucceded.Name = "pnlSucceded";
            this.pnlSucceded.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = ImageResource.Accept;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pnlFailed
            // 
            resources.ApplyResources(this.pnlFailed, "pnlFailed");
            this.pnlFailed.Controls.Add(this.pictureBox1);
            this.pnlFailed.Controls.Add(this.lstviewUsers);
            this.pnlFailed.Controls.Add(this.lblMessageFailed);
            this.pnlFailed.Name = "pnlFailed";
            this.pnlFailed.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lstviewUsers
            // 
            resources.ApplyResources(this.lstviewUsers, "lstviewUsers");
            this.lstviewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderUserName,
			this.columnHeaderFirstName,
			this.columnHeaderLastName});
            this.lstviewUsers.FullRowSelect = true;
            this.lstviewUsers.MultiSelect = false;
            this.lstviewUsers.Name = "lstviewUsers";
            this.lstviewUsers.UseCompatibleStateImageBehavior = false;
            this.lstviewUsers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderUserName
            // 
            resources.ApplyResources(this.columnHeaderUserName, "columnHeaderUserName");

            // 
            // columnHeaderFirstName
            // 
            resources.ApplyResources(this.columnHeaderFirstName, "columnHeaderFirstName");
            // 
            // columnHeaderLastName
            // 
            resources.ApplyResources(this.columnHeaderLastName, "columnHeaderLastName");

            // 
            // lblMessageFailed
            // 
            resources.ApplyResources(this.lblMessageFailed, "lblMessageFailed");
            this.lblMessageFailed.Name = "lblMessageFailed";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlSucceded, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlFailed, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Name = "panel1";
            // 
            // MessageboxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageboxForm";
            this.pnlSucceded.ResumeLayout(false);
            this.pnlSucceded.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlFailed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private class UserItem : ListViewItem
        {
            internal UserItem(VGMembershipUIUser user)
            {
                Text = user.UserName;
                SubItems.Add(user.FirstName);
                SubItems.Add(user.LastName);

                int imageIndex = -1;
                if (user.EngineMembershipUser == null)
                    return;
                if (user.EngineMembershipUser.IdentityInformation == null)
                    return;
                string key = user.EngineMembershipUser.IdentityInformation.ModuleName + "," + user.IsAdmin.ToString();
                // IndexOfKey returns -1 when no icon is cached for this key. The row then keeps
                // its default image index.
                imageIndex = imglist.Images.IndexOfKey(key);
                if (imageIndex >= 0)
                    ImageIndex = imageIndex;
            }
        }
    }
}
