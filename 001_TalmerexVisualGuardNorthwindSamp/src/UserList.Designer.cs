using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.NorthwindSample
{
    public partial class UserList : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserList));
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.VGMembersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.BindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.BindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.BindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.BindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.filterToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.dgvUserList = new System.Windows.Forms.DataGridView();
            
            this.UserNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsApprovedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsLockedOutDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CreationDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastLoginDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.bindingNavigator).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.VGMembersBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvUserList).BeginInit();
            this.SuspendLayout();
            //
            //bindingNavigator
            //
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BindingSource = this.VGMembersBindingSource;
            this.bindingNavigator.CountItem = this.BindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BindingNavigatorMoveFirstItem,
            this.BindingNavigatorMovePreviousItem,
            this.BindingNavigatorSeparator,
            this.BindingNavigatorPositionItem,
            this.BindingNavigatorCountItem,
            this.BindingNavigatorSeparator1,
            this.BindingNavigatorMoveNextItem,
            this.BindingNavigatorMoveLastItem,
            this.BindingNavigatorSeparator2,
            this.BindingNavigatorAddNewItem,
            this.BindingNavigatorDeleteItem,
            this.filterToolStripTextBox });
            this.bindingNavigator.Location = new System.Drawing.Point(0, 329);
            this.bindingNavigator.MoveFirstItem = this.BindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.BindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.BindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.BindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.BindingNavigatorPositionItem;
            this.bindingNavigator.Size = new System.Drawing.Size(534, 25);
            this.bindingNavigator.TabIndex = 27;
            this.bindingNavigator.Text = "User Navigator";
            //
            //VGMembersBindingSource
            //
            this.VGMembersBindingSource.AllowNew = true;
            this.VGMembersBindingSource.DataSource = typeof(VGMembershipUser);
            //
            //BindingNavigatorCountItem
            //
            this.BindingNavigatorCountItem.Name = "BindingNavigatorCountItem";
            this.BindingNavigatorCountItem.Size = new System.Drawing.Size(36, 22);
            this.BindingNavigatorCountItem.Text = "of {0}";
            this.BindingNavigatorCountItem.ToolTipText = "Total number of items";
            //
            //BindingNavigatorMoveFirstItem
            //
            this.BindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorMoveFirstItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveFirstItem.Image");
            this.BindingNavigatorMoveFirstItem.Name = "BindingNavigatorMoveFirstItem";
            this.BindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorMoveFirstItem.Text = "Move first";
            //
            //BindingNavigatorMovePreviousItem
            //
            this.BindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorMovePreviousItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMovePreviousItem.Image");
            this.BindingNavigatorMovePreviousItem.Name = "BindingNavigatorMovePreviousItem";
            this.BindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorMovePreviousItem.Text = "Move previous";
            //
            //BindingNavigatorSeparator
            //
            this.BindingNavigatorSeparator.Name = "BindingNavigatorSeparator";
            this.BindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            //
            //BindingNavigatorPositionItem
            //
            this.BindingNavigatorPositionItem.AccessibleName = "Position";
            this.BindingNavigatorPositionItem.AutoSize = false;
            this.BindingNavigatorPositionItem.Name = "BindingNavigatorPositionItem";
            this.BindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.BindingNavigatorPositionItem.Text = "0";
            this.BindingNavigatorPositionItem.ToolTipText = "Current position";
            //
            //BindingNavigatorSeparator1
            //
            this.BindingNavigatorSeparator1.Name = "BindingNavigatorSeparator1";
            this.BindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            //BindingNavigatorMoveNextItem
            //
            this.BindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorMoveNextItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveNextItem.Image");
            this.BindingNavigatorMoveNextItem.Name = "BindingNavigatorMoveNextItem";
            this.BindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorMoveNextItem.Text = "Move next";
            //
            //BindingNavigatorMoveLastItem
            //
            this.BindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorMoveLastItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorMoveLastItem.Image");
            this.BindingNavigatorMoveLastItem.Name = "BindingNavigatorMoveLastItem";
            this.BindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorMoveLastItem.Text = "Move last";
            //
            //BindingNavigatorSeparator2
            //
            this.BindingNavigatorSeparator2.Name = "BindingNavigatorSeparator2";
            this.BindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            //BindingNavigatorAddNewItem
            //
            this.BindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorAddNewItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorAddNewItem.Image");
            this.BindingNavigatorAddNewItem.Name = "BindingNavigatorAddNewItem";
            this.BindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorAddNewItem.Text = "Add new";
            //
            //BindingNavigatorDeleteItem
            //
            this.BindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BindingNavigatorDeleteItem.Image = (System.Drawing.Image)resources.GetObject("BindingNavigatorDeleteItem.Image");
            this.BindingNavigatorDeleteItem.Name = "BindingNavigatorDeleteItem";
            this.BindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.BindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.BindingNavigatorDeleteItem.Text = "Delete";
            //
            //filterToolStripTextBox
            //
            this.filterToolStripTextBox.Name = "filterToolStripTextBox";
            this.filterToolStripTextBox.Size = new System.Drawing.Size(100, 25);
            //
            //dgvUserList
            //
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.AllowUserToOrderColumns = true;
            this.dgvUserList.AutoGenerateColumns = false;
            this.dgvUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserNameDataGridViewTextBoxColumn,
            this.EmailDataGridViewTextBoxColumn,
            this.CommentDataGridViewTextBoxColumn,
            this.IsApprovedDataGridViewCheckBoxColumn,
            this.IsLockedOutDataGridViewCheckBoxColumn,
            this.CreationDateDataGridViewTextBoxColumn,
            this.LastLoginDateDataGridViewTextBoxColumn});
            this.dgvUserList.DataSource = this.VGMembersBindingSource;
            this.dgvUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserList.Location = new System.Drawing.Point(0, 0);
            this.dgvUserList.Name = "dgvUserList";
            this.dgvUserList.ReadOnly = true;
            this.dgvUserList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserList.Size = new System.Drawing.Size(534, 354);
            this.dgvUserList.TabIndex = 28;
            //
            //UserNameDataGridViewTextBoxColumn
            //
            this.UserNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            this.UserNameDataGridViewTextBoxColumn.HeaderText = "UserName";
            this.UserNameDataGridViewTextBoxColumn.Name = "UserNameDataGridViewTextBoxColumn";
            this.UserNameDataGridViewTextBoxColumn.ReadOnly = true;
            //
            //EmailDataGridViewTextBoxColumn
            //
            this.EmailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            this.EmailDataGridViewTextBoxColumn.HeaderText = "Email";
            this.EmailDataGridViewTextBoxColumn.Name = "EmailDataGridViewTextBoxColumn";
            this.EmailDataGridViewTextBoxColumn.ReadOnly = true;
            //
            //CommentDataGridViewTextBoxColumn
            //
            this.CommentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            this.CommentDataGridViewTextBoxColumn.HeaderText = "Comment";
            this.CommentDataGridViewTextBoxColumn.Name = "CommentDataGridViewTextBoxColumn";
            this.CommentDataGridViewTextBoxColumn.ReadOnly = true;
            //
            //IsApprovedDataGridViewCheckBoxColumn
            //
            this.IsApprovedDataGridViewCheckBoxColumn.DataPropertyName = "IsApproved";
            this.IsApprovedDataGridViewCheckBoxColumn.HeaderText = "Approved";
            this.IsApprovedDataGridViewCheckBoxColumn.Name = "IsApprovedDataGridViewCheckBoxColumn";
            this.IsApprovedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.IsApprovedDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            //
            //IsLockedOutDataGridViewCheckBoxColumn
            //
            this.IsLockedOutDataGridViewCheckBoxColumn.DataPropertyName = "IsLockedOut";
            this.IsLockedOutDataGridViewCheckBoxColumn.HeaderText = "Locked Out";
            this.IsLockedOutDataGridViewCheckBoxColumn.Name = "IsLockedOutDataGridViewCheckBoxColumn";
            this.IsLockedOutDataGridViewCheckBoxColumn.ReadOnly = true;
            //
            //CreationDateDataGridViewTextBoxColumn
            //
            this.CreationDateDataGridViewTextBoxColumn.DataPropertyName = "CreationDate";
            this.CreationDateDataGridViewTextBoxColumn.HeaderText = "CreationDate";
            this.CreationDateDataGridViewTextBoxColumn.Name = "CreationDateDataGridViewTextBoxColumn";
            this.CreationDateDataGridViewTextBoxColumn.ReadOnly = true;
            //
            //LastLoginDateDataGridViewTextBoxColumn
            //
            this.LastLoginDateDataGridViewTextBoxColumn.DataPropertyName = "LastLoginDate";
            this.LastLoginDateDataGridViewTextBoxColumn.HeaderText = "LastLoginDate";
            this.LastLoginDateDataGridViewTextBoxColumn.Name = "LastLoginDateDataGridViewTextBoxColumn";
            this.LastLoginDateDataGridViewTextBoxColumn.ReadOnly = true;
            //
            //UserList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 354);
            this.Controls.Add(this.bindingNavigator);
            this.Controls.Add(this.dgvUserList);
            this.Name = "UserList";
            this.Text = "List of users";
            ((System.ComponentModel.ISupportInitialize)this.bindingNavigator).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.VGMembersBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvUserList).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _VGMembersBindingSource;

        internal virtual System.Windows.Forms.BindingSource VGMembersBindingSource
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _VGMembersBindingSource; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _VGMembersBindingSource = value; }
        }

        private System.Windows.Forms.BindingNavigator _bindingNavigator;

        internal virtual System.Windows.Forms.BindingNavigator bindingNavigator
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _bindingNavigator; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _bindingNavigator = value; }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorAddNewItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorAddNewItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorAddNewItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = this.BindingNavigatorAddNewItem_Click;
                var withEventsField = _BindingNavigatorAddNewItem;
                if (withEventsField != null)
                {
                    withEventsField.Click -= obj;
                }

                _BindingNavigatorAddNewItem = value;
                withEventsField = _BindingNavigatorAddNewItem;
                if (withEventsField != null)
                {
                    withEventsField.Click += obj;
                }
            }
        }

        private System.Windows.Forms.ToolStripLabel _BindingNavigatorCountItem;

        internal virtual System.Windows.Forms.ToolStripLabel BindingNavigatorCountItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorCountItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorCountItem = value; }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorDeleteItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorDeleteItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorDeleteItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = this.BindingNavigatorDeleteItem_Click;
                var withEventsField = _BindingNavigatorDeleteItem;
                if (withEventsField != null)
                {
                    withEventsField.Click -= obj;
                }

                _BindingNavigatorDeleteItem = value;
                withEventsField = _BindingNavigatorDeleteItem;
                if (withEventsField != null)
                {
                    withEventsField.Click += obj;
                }
            }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveFirstItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveFirstItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorMoveFirstItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorMoveFirstItem = value; }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMovePreviousItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMovePreviousItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorMovePreviousItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorMovePreviousItem = value; }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorSeparator; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorSeparator = value; }
        }

        private System.Windows.Forms.ToolStripTextBox _BindingNavigatorPositionItem;

        internal virtual System.Windows.Forms.ToolStripTextBox BindingNavigatorPositionItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorPositionItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorPositionItem = value; }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator1;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorSeparator1; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorSeparator1 = value; }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveNextItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveNextItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorMoveNextItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorMoveNextItem = value; }
        }

        private System.Windows.Forms.ToolStripButton _BindingNavigatorMoveLastItem;

        internal virtual System.Windows.Forms.ToolStripButton BindingNavigatorMoveLastItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorMoveLastItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorMoveLastItem = value; }
        }

        private System.Windows.Forms.ToolStripSeparator _BindingNavigatorSeparator2;

        internal virtual System.Windows.Forms.ToolStripSeparator BindingNavigatorSeparator2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BindingNavigatorSeparator2; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _BindingNavigatorSeparator2 = value; }
        }

        private System.Windows.Forms.DataGridView _dgvUserList;

        internal virtual System.Windows.Forms.DataGridView dgvUserList
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _dgvUserList; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = this.dgvUserList_DoubleClick;
                var withEventsField = _dgvUserList;
                if (withEventsField != null)
                {
                    withEventsField.DoubleClick -= obj;
                }

                _dgvUserList = value;
                withEventsField = _dgvUserList;
                if (withEventsField != null)
                {
                    withEventsField.DoubleClick += obj;
                }
            }
        }

        private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip1;

        internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ContextMenuStrip1; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ContextMenuStrip1 = value; }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _UserNameDataGridViewTextBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn UserNameDataGridViewTextBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _UserNameDataGridViewTextBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _UserNameDataGridViewTextBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _EmailDataGridViewTextBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn EmailDataGridViewTextBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _EmailDataGridViewTextBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _EmailDataGridViewTextBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _CommentDataGridViewTextBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn CommentDataGridViewTextBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _CommentDataGridViewTextBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _CommentDataGridViewTextBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewCheckBoxColumn _IsApprovedDataGridViewCheckBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewCheckBoxColumn IsApprovedDataGridViewCheckBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _IsApprovedDataGridViewCheckBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _IsApprovedDataGridViewCheckBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewCheckBoxColumn _IsLockedOutDataGridViewCheckBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewCheckBoxColumn IsLockedOutDataGridViewCheckBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _IsLockedOutDataGridViewCheckBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _IsLockedOutDataGridViewCheckBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _CreationDateDataGridViewTextBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn CreationDateDataGridViewTextBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _CreationDateDataGridViewTextBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _CreationDateDataGridViewTextBoxColumn = value; }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _LastLoginDateDataGridViewTextBoxColumn;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn LastLoginDateDataGridViewTextBoxColumn
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _LastLoginDateDataGridViewTextBoxColumn; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _LastLoginDateDataGridViewTextBoxColumn = value; }
        }

        private System.Windows.Forms.ToolStripTextBox _filterToolStripTextBox;

        internal virtual System.Windows.Forms.ToolStripTextBox filterToolStripTextBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _filterToolStripTextBox; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = this.filterToolStripTextBox_Validated;
                var withEventsField = _filterToolStripTextBox;
                if (withEventsField != null)
                {
                    withEventsField.Validated -= obj;
                }

                _filterToolStripTextBox = value;
                withEventsField = _filterToolStripTextBox;
                if (withEventsField != null)
                {
                    withEventsField.Validated += obj;
                }
            }
        }
    }
}
