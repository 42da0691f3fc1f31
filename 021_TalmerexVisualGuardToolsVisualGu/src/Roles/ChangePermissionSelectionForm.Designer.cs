namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    partial class ChangePermissionSelectionForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePermissionSelectionForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.btnGrant = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.btnRevoke = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvUnselectedActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.tvUnselected = new System.Windows.Forms.TreeView();
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvSelectedActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.tvSelected = new System.Windows.Forms.TreeView();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pnlButtons, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.SetColumnSpan(this.pnlButtons, 3);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.okButton);
            this.pnlButtons.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnGrant);
            this.buttonsPanel.Controls.Add(this.btnRevoke);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            // 
            // btnGrant
            // 
            resources.ApplyResources(this.btnGrant, "btnGrant");
            this.btnGrant.Name = "btnGrant";
            this.btnGrant.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnGrant.ThemedImage")));
            this.btnGrant.Click += new System.EventHandler(this.selectImageButton_Click);
            // 
            // btnRevoke
            // 
            resources.ApplyResources(this.btnRevoke, "btnRevoke");
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnRevoke.ThemedImage")));
            this.btnRevoke.Click += new System.EventHandler(this.unselectImageButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvUnselectedActionMenu);
            this.panel1.Controls.Add(this.tvUnselected);
            this.panel1.Controls.Add(this.unselectedLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tvUnselectedActionMenu
            // 
            resources.ApplyResources(this.tvUnselectedActionMenu, "tvUnselectedActionMenu");
            this.tvUnselectedActionMenu.AssignedTreeView = this.tvUnselected;
            this.tvUnselectedActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedActionMenu.CollapseTillLevelOne = false;
            this.tvUnselectedActionMenu.FlatAppearance.BorderSize = 0;
            this.tvUnselectedActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvUnselectedActionMenu.Name = "tvUnselectedActionMenu";
            this.tvUnselectedActionMenu.UseVisualStyleBackColor = false;
            // 
            // tvUnselected
            // 
            resources.ApplyResources(this.tvUnselected, "tvUnselected");
            this.tvUnselected.HideSelection = false;
            this.tvUnselected.ItemHeight = 16;
            this.tvUnselected.Name = "tvUnselected";
            this.tvUnselected.ShowNodeToolTips = true;
            this.tvUnselected.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUnselected_AfterSelect);
            this.tvUnselected.DoubleClick += new System.EventHandler(this.tvUnselected_DoubleClick);
            // 
            // unselectedLabel
            // 
            resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
            this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unselectedLabel.Name = "unselectedLabel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvSelectedActionMenu);
            this.panel2.Controls.Add(this.tvSelected);
            this.panel2.Controls.Add(this.selectedLabel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tvSelectedActionMenu
            // 
            resources.ApplyResources(this.tvSelectedActionMenu, "tvSelectedActionMenu");
            this.tvSelectedActionMenu.AssignedTreeView = this.tvSelected;
            this.tvSelectedActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedActionMenu.CollapseTillLevelOne = false;
            this.tvSelectedActionMenu.FlatAppearance.BorderSize = 0;
            this.tvSelectedActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvSelectedActionMenu.Name = "tvSelectedActionMenu";
            this.tvSelectedActionMenu.UseVisualStyleBackColor = false;
            // 
            // tvSelected
            // 
            resources.ApplyResources(this.tvSelected, "tvSelected");
            this.tvSelected.Name = "tvSelected";
            this.tvSelected.ShowNodeToolTips = true;
            this.tvSelected.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelected_AfterSelect);
            this.tvSelected.DoubleClick += new System.EventHandler(this.tvSelected_DoubleClick);
            // 
            // selectedLabel
            // 
            resources.ApplyResources(this.selectedLabel, "selectedLabel");
            this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectedLabel.Name = "selectedLabel";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PermissionSubFolderNode.ico");
            // 
            // ChangePermissionSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ChangePermissionSelectionForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel buttonsPanel;
        private Talmerex.VisualGuard.Common.UI.ImageButton btnGrant;
        private Talmerex.VisualGuard.Common.UI.ImageButton btnRevoke;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tvUnselected;
        private System.Windows.Forms.Label unselectedLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label selectedLabel;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TreeView tvSelected;
        private System.Windows.Forms.ImageList imageList1;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu tvUnselectedActionMenu;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu tvSelectedActionMenu;
    }
}
