/*
 * Dialog that names an application profile attribute and sets its value for one application. With
 * an attribute, the name is shown read-only and the current value is read from the application's
 * ProfileValues. Without one, a new attribute is created from the typed name when OK is pressed.
 * btnOk_Click stores the value through the runtime's Application.UpdateProfileValue before the
 * dialog closes, and the caller reads Attribute afterwards.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Adds an attribute to an application (attribute null), or changes the value the
    /// application has for an attribute; the value is stored when the dialog closes with OK.
    /// </summary>
    internal class frmAddEditAppAttribute : Form
    {
        private VGSecurityRuntime _runtime;
        private VGApplication _application;
        private Label lblName;
        private TextBox txtName;
        private Label lblValue;
        private TextBox txtValue;
        private Button btnOk;
        private Button btnCancel;

        public frmAddEditAppAttribute(VGSecurityRuntime runtime, VGApplication application, VGApplicationProfileAttribute attribute)
        {
            _runtime = runtime;
            _application = application;
            Attribute = attribute;
            InitializeComponent();

            if (attribute != null)
            {
                txtName.Text = attribute.Name;
                txtName.ReadOnly = true;
                string value;
                // A null name is looked up as the empty string; an attribute with no stored value
                // leaves the value box empty.
                if (application.ProfileValues.TryGetValue(attribute.Name ?? string.Empty, out value))
                {
                    txtValue.Text = value;
                }
            }
        }

        /// <summary>The attribute added or edited.</summary>
        public VGApplicationProfileAttribute Attribute { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(this, lblName.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting None keeps the dialog open, since the OK button's own DialogResult would
                // otherwise close it.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (Attribute == null)
            {
                // A new attribute uses the trimmed name as both its name and its display name.
                Attribute = new VGApplicationProfileAttribute { Name = name, DisplayName = name };
            }
            // An edited attribute keeps its stored name. The value is stored untrimmed, and an
            // empty value is stored as well.
            _runtime.Application.UpdateProfileValue(_application, Attribute.Name, txtValue.Text);
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblValue = new Label();
            this.txtValue = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblName.Text = "Name:";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Width = 340;

            this.lblValue.Text = "Value:";
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 45);
            this.txtValue.Location = new System.Drawing.Point(80, 42);
            this.txtValue.Width = 340;

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(264, 80);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 80);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 115);
            this.Controls.AddRange(new Control[] { lblName, txtName, lblValue, txtValue, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = _application == null ? string.Empty : _application.Name;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
