/*
 * Shows the Categories table of the shared Northwind data in an editable grid dialog, and keeps or
 * discards the edits when the dialog closes. On Load, LoadMainListView points the DataView behind
 * the grid at that table and listens for cell changes, which enable the OK button. OK calls
 * AcceptChanges on the table and keeps the dialog open with a message if that throws. Cancel calls
 * RejectChanges and ignores any error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;



namespace Talmerex.VisualGuard.NorthwindSample
{
	/// <summary>
	/// Summary description for CategoriesList.
	/// </summary>
	public class CategoriesList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Its Table is assigned only in LoadMainListView, and the OK and Cancel handlers later
		/// commit or roll back that same table.
		/// </summary>
		private System.Data.DataView _dvList;
		internal virtual System.Data.DataView dvList
		{
			get
			{
				return this._dvList;
			}
			// Synchronized locks on the form instance while the setter runs, so assignments from
			// several threads happen one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dvList = value;
			}
		}

		private System.Windows.Forms.DataGrid _dgList;
		internal virtual System.Windows.Forms.DataGrid dgList
		{
			get
			{
				return this._dgList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dgList = value;
			}
		}

		private System.Windows.Forms.Button _cancel;
		internal virtual System.Windows.Forms.Button cancel
		{
			get
			{
				return this._cancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A new delegate for the same method and target compares equal to the old one. The
				// -= therefore detaches Click from the previous button before the new button is
				// wired, leaving one subscription per button.
				EventHandler handler = new EventHandler(cancel_Click);
				if(this._cancel != null)
					this._cancel.Click -= handler;
				this._cancel = value;
				if(this._cancel != null)
					this._cancel.Click += handler;
			}
		}

		private System.Windows.Forms.Button _OK;
		internal virtual System.Windows.Forms.Button OK
		{
			get
			{
				return this._OK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(OK_Click);
				if(this._OK != null)
					this._OK.Click -= handler;
				this._OK = value;
				if(this._OK != null)
					this._OK.Click += handler;
			}
		}

		private System.Windows.Forms.DataGridTableStyle _DataGridTableStyle;
		internal virtual System.Windows.Forms.DataGridTableStyle DataGridTableStyle
		{
			get
			{
				return this._DataGridTableStyle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._DataGridTableStyle = value;
			}
		}

		private System.Windows.Forms.DataGridTextBoxColumn _idDataGridTextBoxColumn;
		internal virtual System.Windows.Forms.DataGridTextBoxColumn idDataGridTextBoxColumn
		{
			get
			{
				return this._idDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._idDataGridTextBoxColumn = value;
			}
		}

		private System.Windows.Forms.DataGridTextBoxColumn _nameDataGridTextBoxColumn;
		internal virtual System.Windows.Forms.DataGridTextBoxColumn nameDataGridTextBoxColumn
		{
			get
			{
				return this._nameDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._nameDataGridTextBoxColumn = value;
			}
		}

		private System.Windows.Forms.DataGridTextBoxColumn _descriptionDataGridTextBoxColumn;
		internal virtual System.Windows.Forms.DataGridTextBoxColumn descriptionDataGridTextBoxColumn
		{
			get
			{
				return this._descriptionDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._descriptionDataGridTextBoxColumn = value;
			}
		}

		public CategoriesList()
		{
			this.Load += new EventHandler(this.CategoriesList_Load);

			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			dvList = new System.Data.DataView();
			dgList = new System.Windows.Forms.DataGrid();
			DataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			idDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			nameDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			descriptionDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			cancel = new System.Windows.Forms.Button();
			OK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)dvList).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgList).BeginInit();
			SuspendLayout();
			//
			//dgList
			//
			dgList.AllowNavigation = false;
			dgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)))
;
			dgList.CaptionVisible = false;
			dgList.DataMember = "";
			dgList.DataSource = this.dvList;
			dgList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dgList.Location = new System.Drawing.Point(0, 0);
			dgList.Name = "dgList";
			dgList.Size = new System.Drawing.Size(536, 216);
			dgList.TabIndex = 18;
			dgList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.DataGridTableStyle});
			//
			//DataGridTableStyle
			//
			DataGridTableStyle.AlternatingBackColor = System.Drawing.Color.Lavender;
			DataGridTableStyle.BackColor = System.Drawing.Color.GhostWhite;
			DataGridTableStyle.DataGrid = this.dgList;
			DataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {this.idDataGridTextBoxColumn, this.nameDataGridTextBoxColumn, this.descriptionDataGridTextBoxColumn});
			DataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			DataGridTableStyle.MappingName = "Categories";
			//
			//idDataGridTextBoxColumn
			//
			idDataGridTextBoxColumn.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			idDataGridTextBoxColumn.Format = "n0";
			idDataGridTextBoxColumn.FormatInfo = null;
			idDataGridTextBoxColumn.HeaderText = "Id";
			idDataGridTextBoxColumn.MappingName = "CategoryID";
			idDataGridTextBoxColumn.ReadOnly = true;
			idDataGridTextBoxColumn.Width = 50;
			//
			//nameDataGridTextBoxColumn
			//
			nameDataGridTextBoxColumn.Format = "";
			nameDataGridTextBoxColumn.FormatInfo = null;
			nameDataGridTextBoxColumn.HeaderText = "Name";
			nameDataGridTextBoxColumn.MappingName = "CategoryName";
			nameDataGridTextBoxColumn.Width = 150;
			//
			//descriptionDataGridTextBoxColumn
			//
			descriptionDataGridTextBoxColumn.Format = "";
			descriptionDataGridTextBoxColumn.FormatInfo = null;
			descriptionDataGridTextBoxColumn.HeaderText = "Description";
			descriptionDataGridTextBoxColumn.MappingName = "Description";
			descriptionDataGridTextBoxColumn.Width = 300;
			//
			//cancel
			//
			cancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			cancel.Location = new System.Drawing.Point(448, 224);
			cancel.Name = "cancel";
			cancel.TabIndex = 23;
			cancel.Text = "Cancel";
			//
			//OK
			//
			OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			OK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			OK.Location = new System.Drawing.Point(360, 224);
			OK.Name = "OK";
			OK.TabIndex = 22;
			OK.Text = "OK";
			//
			//CategoriesList
			//
			AcceptButton = this.OK;
			AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			CancelButton = this.cancel;
			ClientSize = new System.Drawing.Size(536, 262);
			Controls.Add(this.cancel);
			Controls.Add(this.OK);
			Controls.Add(this.dgList);
			this.DockPadding.All = 4;
			Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CategoriesList";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Categories List";
			((System.ComponentModel.ISupportInitialize)dvList).EndInit();
			((System.ComponentModel.ISupportInitialize)dgList).EndInit();
			ResumeLayout(false);

		}

		#region Controller

		private void CategoriesList_Load(object sender, System.EventArgs e)
		{
			LoadMainListView();

		}

		public void LoadMainListView()
		{
			NorthwindData nwData;

			try
			{				
				Cursor.Current = Cursors.WaitCursor;

				nwData = NorthwindData.GetNorthwindData();
				// Assigning the table rebinds the grid. ColumnChanged then fires after any value
				// in the table changes.
				this.dvList.Table = nwData.Categories;
				this.dvList.Table.ColumnChanged +=  new DataColumnChangeEventHandler(this.OnColumnChanged);
			}
			catch (Exception ex)
			{
				// The context string names the load step for the error report. The exception is
				// caught, so the form still opens.
				Main_Module.UIErrorMessage(this, ex, "CategoriesList_Load");
			}
			finally
			{
				// Restored in finally so the wait cursor does not stay on after a failure.
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		private void OnColumnChanged(object sender, System.Data.DataColumnChangeEventArgs  e)
		{
			this.OK.Enabled = true;
		}


		private void OK_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// AcceptChanges makes the pending edits the table's original values, so a later
				// RejectChanges can no longer undo them.
				this.dvList.Table.AcceptChanges();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Invalid data" + Environment.NewLine + ex.Message);
				// OK's DialogResult would otherwise close the form. Setting None keeps it open so
				// the user can correct the data.
				this.DialogResult = DialogResult.None;
			}
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Rolls every row back to its last accepted values. Cancel's DialogResult still
				// closes the dialog if this throws, because the error is swallowed.
				this.dvList.Table.RejectChanges();
			}
			catch 
			{
			}
		}


	}
}
