namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    partial class VGPBSecurityForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGPBSecurityForm));
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.chkShowFullPath = new System.Windows.Forms.CheckBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnFindPrevious = new System.Windows.Forms.Button();
            this.btnClearNodeText = new System.Windows.Forms.Button();
            this.btnSearchTreeNode = new System.Windows.Forms.Button();
            this.txtSearchTreeNode = new System.Windows.Forms.TextBox();
            this.treeView = new System.Windows.Forms.TreeView();
            this.tooltipDropObject = new System.Windows.Forms.ToolTip(this.components);
            this.tooltipButton = new System.Windows.Forms.ToolTip(this.components);
            this.ModifyGrpBox = new System.Windows.Forms.GroupBox();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.txtParameters = new System.Windows.Forms.TextBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.cboAction = new System.Windows.Forms.ComboBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.rdoEvent = new System.Windows.Forms.RadioButton();
            this.rdoAction = new System.Windows.Forms.RadioButton();
            this.txtTargetObj = new System.Windows.Forms.TextBox();
            this.cboCallingId = new System.Windows.Forms.ComboBox();
            this.cboCallingObj = new System.Windows.Forms.ComboBox();
            this.lblTargetObj = new System.Windows.Forms.Label();
            this.lblCallingId = new System.Windows.Forms.Label();
            this.lblCallingObject = new System.Windows.Forms.Label();
            this.lblDetailofAction = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.DetailOfActionPnl = new System.Windows.Forms.Panel();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlAction = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.pnlEvent = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.lblEvent = new System.Windows.Forms.Label();
            this.cboEvent = new System.Windows.Forms.ComboBox();
            this.panelTreeView.SuspendLayout();
            this.ModifyGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.DetailOfActionPnl.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTreeView
            // 
            this.panelTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.panelTreeView.Controls.Add(this.chkShowFullPath);
            this.panelTreeView.Controls.Add(this.btnFindNext);
            this.panelTreeView.Controls.Add(this.btnFindPrevious);
            this.panelTreeView.Controls.Add(this.btnClearNodeText);
            this.panelTreeView.Controls.Add(this.btnSearchTreeNode);
            this.panelTreeView.Controls.Add(this.txtSearchTreeNode);
            this.panelTreeView.Controls.Add(this.treeView);
            resources.ApplyResources(this.panelTreeView, "panelTreeView");
            this.panelTreeView.Name = "panelTreeView";
            // 
            // chkShowFullPath
            // 
            resources.ApplyResources(this.chkShowFullPath, "chkShowFullPath");
            this.chkShowFullPath.Name = "chkShowFullPath";
            this.chkShowFullPath.UseVisualStyleBackColor = true;
            this.chkShowFullPath.CheckedChanged += new System.EventHandler(this.chkShowFullPath_CheckedChanged);
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnFindPrevious
            // 
            resources.ApplyResources(this.btnFindPrevious, "btnFindPrevious");
            this.btnFindPrevious.Name = "btnFindPrevious";
            this.btnFindPrevious.UseVisualStyleBackColor = true;
            this.btnFindPrevious.Click += new System.EventHandler(this.btnFindPrevious_Click);
            // 
            // btnClearNodeText
            // 
            this.btnClearNodeText.Image = global::Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Properties.Resources.Clear;
            resources.ApplyResources(this.btnClearNodeText, "btnClearNodeText");
            this.btnClearNodeText.Name = "btnClearNodeText";
            this.btnClearNodeText.UseVisualStyleBackColor = true;
            this.btnClearNodeText.Click += new System.EventHandler(this.btnClearNodeText_Click);
            // 
            // btnSearchTreeNode
            // 
            this.btnSearchTreeNode.Image = global::Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Properties.Resources.Search;
            resources.ApplyResources(this.btnSearchTreeNode, "btnSearchTreeNode");
            this.btnSearchTreeNode.Name = "btnSearchTreeNode";
            this.btnSearchTreeNode.UseVisualStyleBackColor = true;
            this.btnSearchTreeNode.Click += new System.EventHandler(this.btnSearchTreeNode_Click);
            // 
            // txtSearchTreeNode
            // 
            resources.ApplyResources(this.txtSearchTreeNode, "txtSearchTreeNode");
            this.txtSearchTreeNode.Name = "txtSearchTreeNode";
            this.txtSearchTreeNode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchTreeNode_KeyDown);
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.Name = "treeView";
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // ModifyGrpBox
            // 
            this.ModifyGrpBox.Controls.Add(this.pnlEvent);
            this.ModifyGrpBox.Controls.Add(this.pnlAction);
            this.ModifyGrpBox.Controls.Add(this.txtTag);
            this.ModifyGrpBox.Controls.Add(this.lblTag);
            this.ModifyGrpBox.Controls.Add(this.txtCondition);
            this.ModifyGrpBox.Controls.Add(this.lblCondition);
            this.ModifyGrpBox.Controls.Add(this.txtParameters);
            this.ModifyGrpBox.Controls.Add(this.lblParameters);
            this.ModifyGrpBox.Controls.Add(this.rdoEvent);
            this.ModifyGrpBox.Controls.Add(this.rdoAction);
            this.ModifyGrpBox.Controls.Add(this.txtTargetObj);
            this.ModifyGrpBox.Controls.Add(this.cboCallingId);
            this.ModifyGrpBox.Controls.Add(this.cboCallingObj);
            this.ModifyGrpBox.Controls.Add(this.lblTargetObj);
            this.ModifyGrpBox.Controls.Add(this.lblCallingId);
            this.ModifyGrpBox.Controls.Add(this.lblCallingObject);
            resources.ApplyResources(this.ModifyGrpBox, "ModifyGrpBox");
            this.ModifyGrpBox.Name = "ModifyGrpBox";
            this.ModifyGrpBox.TabStop = false;
            // 
            // txtTag
            // 
            resources.ApplyResources(this.txtTag, "txtTag");
            this.txtTag.Name = "txtTag";
            // 
            // lblTag
            // 
            resources.ApplyResources(this.lblTag, "lblTag");
            this.lblTag.Name = "lblTag";
            // 
            // txtCondition
            // 
            resources.ApplyResources(this.txtCondition, "txtCondition");
            this.txtCondition.Name = "txtCondition";
            // 
            // lblCondition
            // 
            resources.ApplyResources(this.lblCondition, "lblCondition");
            this.lblCondition.Name = "lblCondition";
            // 
            // txtParameters
            // 
            resources.ApplyResources(this.txtParameters, "txtParameters");
            this.txtParameters.Name = "txtParameters";
            // 
            // lblParameters
            // 
            resources.ApplyResources(this.lblParameters, "lblParameters");
            this.lblParameters.Name = "lblParameters";
            // 
            // cboAction
            // 
            resources.ApplyResources(this.cboAction, "cboAction");
            this.cboAction.FormattingEnabled = true;
            this.cboAction.Name = "cboAction";
            this.cboAction.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboAction_DrawItem);
            this.cboAction.SelectionChangeCommitted += new System.EventHandler(this.cboAction_SelectionChangeCommitted);
            this.cboAction.Click += new System.EventHandler(this.cboAction_Click);
            // 
            // lblAction
            // 
            resources.ApplyResources(this.lblAction, "lblAction");
            this.lblAction.Name = "lblAction";
            // 
            // rdoEvent
            // 
            resources.ApplyResources(this.rdoEvent, "rdoEvent");
            this.rdoEvent.Name = "rdoEvent";
            this.rdoEvent.UseVisualStyleBackColor = true;
            this.rdoEvent.CheckedChanged += new System.EventHandler(this.rdoEvent_CheckedChanged);
            // 
            // rdoAction
            // 
            resources.ApplyResources(this.rdoAction, "rdoAction");
            this.rdoAction.Checked = true;
            this.rdoAction.Name = "rdoAction";
            this.rdoAction.TabStop = true;
            this.rdoAction.UseVisualStyleBackColor = true;
            this.rdoAction.CheckedChanged += new System.EventHandler(this.rdoAction_CheckedChanged);
            // 
            // txtTargetObj
            // 
            resources.ApplyResources(this.txtTargetObj, "txtTargetObj");
            this.txtTargetObj.Name = "txtTargetObj";
            this.txtTargetObj.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtTargetObj_DragDrop);
            this.txtTargetObj.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtTargetObj_DragEnter);
            // 
            // cboCallingId
            // 
            resources.ApplyResources(this.cboCallingId, "cboCallingId");
            this.cboCallingId.FormattingEnabled = true;
            this.cboCallingId.Name = "cboCallingId";
            // 
            // cboCallingObj
            // 
            this.cboCallingObj.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cboCallingObj, "cboCallingObj");
            this.cboCallingObj.FormattingEnabled = true;
            this.cboCallingObj.Name = "cboCallingObj";
            this.cboCallingObj.TextChanged += new System.EventHandler(this.cboCallingObj_TextChanged);
            this.cboCallingObj.DragDrop += new System.Windows.Forms.DragEventHandler(this.cboCallingObj_DragDrop);
            this.cboCallingObj.DragEnter += new System.Windows.Forms.DragEventHandler(this.cboCallingObj_DragEnter);
            // 
            // lblTargetObj
            // 
            resources.ApplyResources(this.lblTargetObj, "lblTargetObj");
            this.lblTargetObj.Name = "lblTargetObj";
            // 
            // lblCallingId
            // 
            resources.ApplyResources(this.lblCallingId, "lblCallingId");
            this.lblCallingId.Name = "lblCallingId";
            // 
            // lblCallingObject
            // 
            resources.ApplyResources(this.lblCallingObject, "lblCallingObject");
            this.lblCallingObject.Name = "lblCallingObject";
            // 
            // lblDetailofAction
            // 
            resources.ApplyResources(this.lblDetailofAction, "lblDetailofAction");
            this.lblDetailofAction.Name = "lblDetailofAction";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Properties.Resources.Action;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // DetailOfActionPnl
            // 
            this.DetailOfActionPnl.BackColor = System.Drawing.Color.White;
            this.DetailOfActionPnl.Controls.Add(this.btnValidate);
            this.DetailOfActionPnl.Controls.Add(this.btnCancel);
            this.DetailOfActionPnl.Controls.Add(this.pictureBox1);
            this.DetailOfActionPnl.Controls.Add(this.lblDetailofAction);
            this.DetailOfActionPnl.Controls.Add(this.ModifyGrpBox);
            resources.ApplyResources(this.DetailOfActionPnl, "DetailOfActionPnl");
            this.DetailOfActionPnl.Name = "DetailOfActionPnl";
            // 
            // btnValidate
            // 
            resources.ApplyResources(this.btnValidate, "btnValidate");
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.lblAction);
            this.pnlAction.Controls.Add(this.cboAction);
            resources.ApplyResources(this.pnlAction, "pnlAction");
            this.pnlAction.Name = "pnlAction";
            // 
            // pnlEvent
            // 
            this.pnlEvent.Controls.Add(this.cboEvent);
            this.pnlEvent.Controls.Add(this.lblEvent);
            resources.ApplyResources(this.pnlEvent, "pnlEvent");
            this.pnlEvent.Name = "pnlEvent";
            // 
            // lblEvent
            // 
            resources.ApplyResources(this.lblEvent, "lblEvent");
            this.lblEvent.Name = "lblEvent";
            // 
            // cboEvent
            // 
            this.cboEvent.DropDownWidth = 270;
            resources.ApplyResources(this.cboEvent, "cboEvent");
            this.cboEvent.FormattingEnabled = true;
            this.cboEvent.Name = "cboEvent";
            // 
            // VGPBSecurityForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.DetailOfActionPnl);
            this.Controls.Add(this.panelTreeView);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VGPBSecurityForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VGPBSecurityForm_KeyDown);
            this.panelTreeView.ResumeLayout(false);
            this.panelTreeView.PerformLayout();
            this.ModifyGrpBox.ResumeLayout(false);
            this.ModifyGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.DetailOfActionPnl.ResumeLayout(false);
            this.DetailOfActionPnl.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.pnlEvent.ResumeLayout(false);
            this.pnlEvent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTreeView;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnSearchTreeNode;
        private System.Windows.Forms.TextBox txtSearchTreeNode;
        private System.Windows.Forms.Button btnClearNodeText;
        private System.Windows.Forms.ToolTip tooltipDropObject;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnFindPrevious;
        private System.Windows.Forms.CheckBox chkShowFullPath;
        private System.Windows.Forms.ToolTip tooltipButton;
        private System.Windows.Forms.GroupBox ModifyGrpBox;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.TextBox txtParameters;
        private System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.ComboBox cboAction;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.RadioButton rdoEvent;
        private System.Windows.Forms.RadioButton rdoAction;
        private System.Windows.Forms.TextBox txtTargetObj;
        private System.Windows.Forms.ComboBox cboCallingId;
        private System.Windows.Forms.ComboBox cboCallingObj;
        private System.Windows.Forms.Label lblTargetObj;
        private System.Windows.Forms.Label lblCallingId;
        private System.Windows.Forms.Label lblCallingObject;
        private System.Windows.Forms.Label lblDetailofAction;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel DetailOfActionPnl;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnCancel;
        private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlAction;
        private Talmerex.VisualGuard.Common.UI.Panel.VGPanel pnlEvent;
        private System.Windows.Forms.ComboBox cboEvent;
        private System.Windows.Forms.Label lblEvent;
    }
}
