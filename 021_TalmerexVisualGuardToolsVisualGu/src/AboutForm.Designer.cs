namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
	partial class AboutForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.versionLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.webSiteUrlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.dotNetVersionLabel = new System.Windows.Forms.Label();
            this.supportUrlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lblBuildNo = new System.Windows.Forms.Label();
            this.btnOpenTrace = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.logo_vg_lg;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackColor = System.Drawing.SystemColors.Control;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.versionLabel.Name = "versionLabel";
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(this.copyrightLabel, "copyrightLabel");
            this.copyrightLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.copyrightLabel.Name = "copyrightLabel";
            // 
            // webSiteUrlLinkLabel
            // 
            resources.ApplyResources(this.webSiteUrlLinkLabel, "webSiteUrlLinkLabel");
            this.webSiteUrlLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.webSiteUrlLinkLabel.Name = "webSiteUrlLinkLabel";
            this.webSiteUrlLinkLabel.TabStop = true;
            this.webSiteUrlLinkLabel.UseCompatibleTextRendering = true;
            this.webSiteUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.webSiteUrlLinkLabel_LinkClicked);
            // 
            // dotNetVersionLabel
            // 
            resources.ApplyResources(this.dotNetVersionLabel, "dotNetVersionLabel");
            this.dotNetVersionLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dotNetVersionLabel.Name = "dotNetVersionLabel";
            // 
            // supportUrlLinkLabel
            // 
            resources.ApplyResources(this.supportUrlLinkLabel, "supportUrlLinkLabel");
            this.supportUrlLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.supportUrlLinkLabel.Name = "supportUrlLinkLabel";
            this.supportUrlLinkLabel.TabStop = true;
            this.supportUrlLinkLabel.UseCompatibleTextRendering = true;
            this.supportUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportUrlLinkLabel_LinkClicked);
            // 
            // lblBuildNo
            // 
            resources.ApplyResources(this.lblBuildNo, "lblBuildNo");
            this.lblBuildNo.Name = "lblBuildNo";
            // 
            // btnOpenTrace
            // 
            resources.ApplyResources(this.btnOpenTrace, "btnOpenTrace");
            this.btnOpenTrace.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenTrace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOpenTrace.Name = "btnOpenTrace";
            this.btnOpenTrace.UseVisualStyleBackColor = false;
            this.btnOpenTrace.Click += new System.EventHandler(this.btnOpenTrace_Click);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.okButton;
            this.Controls.Add(this.btnOpenTrace);
            this.Controls.Add(this.lblBuildNo);
            this.Controls.Add(this.supportUrlLinkLabel);
            this.Controls.Add(this.dotNetVersionLabel);
            this.Controls.Add(this.webSiteUrlLinkLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.Label dotNetVersionLabel;
		private System.Windows.Forms.LinkLabel webSiteUrlLinkLabel;
		private System.Windows.Forms.LinkLabel supportUrlLinkLabel;
		private System.Windows.Forms.Label lblBuildNo;
		private System.Windows.Forms.Button btnOpenTrace;
	}
}
