/*
 * Lets the user pick a module assembly file, either for a new module or as the replacement
 * assembly of an existing one, and hands the chosen path back through AssemblyModulePath. The
 * constructor fills the path box from the module when one is given. The browse button opens a file
 * dialog that starts on that path if the file exists. OK lets the dialog close only once the
 * trimmed path names an existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Asks for the assembly of a module: a new module to add to the repository, or the new
    /// assembly of an existing module to update it with.
    /// </summary>
    internal class frmAddUdateModule : Form
    {
        private bool isAddModule;
        private VGSecurityRuntime runtime;
        private VGModule module;
        private Label lblAssembly;
        private TextBox txtAssemblyPath;
        private Button btnBrowse;
        private Button btnOk;
        private Button btnCancel;

        public frmAddUdateModule(bool isAddModule, VGSecurityRuntime runtime)
            : this(isAddModule, runtime, null)
        {
        }

        public frmAddUdateModule(bool isAddModule, VGSecurityRuntime runtime, VGModule module)
        {
            this.isAddModule = isAddModule;
            this.runtime = runtime;
            this.module = module;
            InitializeComponent();

            // In update mode the module must be given, since its name goes into the title; the
            // two-argument constructor passes null and so fits only the add mode.
            this.Text = isAddModule ? "Add a module" : "Update the module " + module.Name;
            if (module != null)
            {
                txtAssemblyPath.Text = module.AssemblyPath;
            }
        }

        /// <summary>The module's assembly file chosen in the dialog.</summary>
        public string AssemblyModulePath
        {
            // Spaces around the typed path are dropped, both for the existence checks and for the
            // value the caller reads.
            get { return txtAssemblyPath.Text.Trim(); }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Assemblies (*.dll)|*.dll|All files (*.*)|*.*";
                if (File.Exists(AssemblyModulePath))
                {
                    dialog.FileName = AssemblyModulePath;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtAssemblyPath.Text = dialog.FileName;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog stays open until an existing assembly file is given.
            if (!File.Exists(AssemblyModulePath))
            {
                MessageBox.Show(this, lblAssembly.Text + " " + AssemblyModulePath, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // btnOk carries DialogResult.OK, which would close the form after this handler;
                // setting None instead keeps the dialog open for another path.
                this.DialogResult = DialogResult.None;
            }
        }

        private void InitializeComponent()
        {
            this.lblAssembly = new Label();
            this.txtAssemblyPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblAssembly.Text = "Module assembly:";
            this.lblAssembly.AutoSize = true;
            this.lblAssembly.Location = new System.Drawing.Point(12, 15);

            this.txtAssemblyPath.Location = new System.Drawing.Point(120, 12);
            this.txtAssemblyPath.Width = 270;

            this.btnBrowse.Text = "...";
            this.btnBrowse.Location = new System.Drawing.Point(395, 11);
            this.btnBrowse.Width = 30;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(269, 50);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 50);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(437, 85);
            this.Controls.AddRange(new Control[] { lblAssembly, txtAssemblyPath, btnBrowse, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
