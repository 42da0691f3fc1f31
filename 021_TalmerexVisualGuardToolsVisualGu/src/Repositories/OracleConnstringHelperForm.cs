/*
 * Shows a fixed-size dialog with two help labels that can render HTML; their text comes from the
 * form's resources. Each label has a copy button that puts the label's plain text on the
 * clipboard. InitializeComponent builds the controls and wires btnCopy1 to btnCopy_Click and
 * btnCopy2 to btnCopy2_Click.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	internal class OracleConnstringHelperForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Liste les controles du composant <see cref="Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.OracleConnstringHelperForm"></see>.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox3;
		private DevExpress.XtraEditors.LabelControl lblConnstringHelp1;
		private System.Windows.Forms.Button btnCopy1;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.LabelControl lblConnStringHelp2;
		private System.Windows.Forms.Button btnCopy2;

		public OracleConnstringHelperForm()
			: base()
		{
			this.InitializeComponent();
		}

		#region "Contrôleur d'événement"

		/// <summary>
		/// Gère l'événement Click du controle btnClose.
		/// Ferme le composant <see cref="Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.OracleConnstringHelperForm"/>.
		/// </summary>
		private void btnClose_Click (object sender, EventArgs e)
		{
			this.Close();

		}

		#endregion

		#region "Codes générés par le Concepteur Windows Form "

		private void btnCopy_Click(object sender, EventArgs e)
		{
			// Removing "\r" turns CRLF breaks into plain LF, and every "TNS Alias=" occurrence is
			// dropped, so a line "TNS Alias=ABC" is copied as "ABC".
			System.Windows.Forms.Clipboard.SetText(this.lblConnstringHelp1.PlainText.Replace("\r","").Replace("TNS Alias=", string.Empty));
		}

		private void btnCopy2_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Clipboard.SetText(this.lblConnStringHelp2.PlainText.Replace("\r","").Replace("TNS Alias=", string.Empty));
		}

		/// <summary>
		/// The components container is disposed before the base form, and it owns behaviorManager1.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(OracleConnstringHelperForm));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblConnstringHelp1 = new DevExpress.XtraEditors.LabelControl();
            this.btnCopy1 = new System.Windows.Forms.Button();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblConnStringHelp2 = new DevExpress.XtraEditors.LabelControl();
            this.btnCopy2 = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblConnstringHelp1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblConnstringHelp1
            // 
            this.lblConnstringHelp1.AllowHtmlString = true;
            resources.ApplyResources(this.lblConnstringHelp1, "lblConnstringHelp1");
            this.lblConnstringHelp1.Name = "lblConnstringHelp1";
            // 
            // btnCopy1
            // 
            resources.ApplyResources(this.btnCopy1, "btnCopy1");
            this.btnCopy1.Name = "btnCopy1";
            this.btnCopy1.UseVisualStyleBackColor = true;
            this.btnCopy1.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblConnStringHelp2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblConnStringHelp2
            // 
            this.lblConnStringHelp2.AllowHtmlString = true;
            resources.ApplyResources(this.lblConnStringHelp2, "lblConnStringHelp2");
            this.lblConnStringHelp2.Name = "lblConnStringHelp2";
            // 
            // btnCopy2
            // 
            resources.ApplyResources(this.btnCopy2, "btnCopy2");
            this.btnCopy2.Name = "btnCopy2";
            this.btnCopy2.UseVisualStyleBackColor = true;
            this.btnCopy2.Click += new System.EventHandler(this.btnCopy2_Click);
            // 
            // OracleConnstringHelperForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCopy1);
            this.Controls.Add(this.groupBox3);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OracleConnstringHelperForm";
            this.ShowIcon = false;
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion

	}
}
