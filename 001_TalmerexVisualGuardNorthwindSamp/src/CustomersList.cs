/*
 * Shows the customers of a shared Northwind dataset in a ListView and lets the user add, view or
 * edit, and delete them. The constructor hooks Load, builds the controls, then swaps in the shared
 * dataset and points dvCustomerList at its Customers table; Load then fills the list through
 * Main_Module.LoadListView. Each ListViewItem's Tag holds a DataRowView, which the New, Detail and
 * Delete handlers use to reach the underlying CustomersRow. New and Detail hand that row to a
 * Customer dialog and reload the list when it returns OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Talmerex.VisualGuard.NorthwindSample
{
	public class CustomersList : Form
	{
		
		public CustomersList()
		{
			Load += new EventHandler(CustomersList_Load);
			InitializeComponent();
			// Both default to true, so LoadMainListView keeps the Phone and Fax columns unless a
			// caller clears these before the form loads.
			IsPhoneVisible = true;
			IsFaxVisible = true;
			// InitializeComponent created an empty designer dataset and bound the view to it, so
			// after swapping in the shared dataset the view must be rebound or the list would stay
			// empty.
			dsNorthwind = NorthwindData.GetNorthwindData();
			dvCustomerList.Table = dsNorthwind.Customers;
		}
		
		private DataTable myDT;
		private bool _IsPhoneVisible;
		private bool _IsFaxVisible;
		
		#region Windows Form Designer generated code
		
		//Form overrides dispose to clean up the component list.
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
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// MethodImplOptions.Synchronized makes each of these setters hold a lock on the form
		/// instance while it runs.
		/// </summary>
		internal virtual TabControl TabControl1
		{
			get
			{
				return _TabControl1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabControl1 = value;
			}
		}
		private TabControl _TabControl1;
		internal virtual TabPage TabPage1
		{
			get
			{
				return _TabPage1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage1 = value;
			}
		}
		private TabPage _TabPage1;
		internal virtual Button cmdDelete
		{
			get
			{
				return _cmdDelete;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Unhooking from the old button and hooking to the new one means assigning this
				// property, as InitializeComponent does, is what wires the Click handler.
				EventHandler eventHandler = cmdDelete_Click;
				if (_cmdDelete != null)
				{
					_cmdDelete.Click -= eventHandler;
				}
				_cmdDelete = value;
				if (_cmdDelete != null)
				{
					_cmdDelete.Click += eventHandler;
				}
			}
		}
		private Button _cmdDelete;
		internal virtual Button cmdNew
		{
			get
			{
				return _cmdNew;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdNew_Click;
				if (_cmdNew != null)
				{
					_cmdNew.Click -= eventHandler;
				}
				_cmdNew = value;
				if (_cmdNew != null)
				{
					_cmdNew.Click += eventHandler;
				}
			}
		}
		private Button _cmdNew;
		internal virtual ImageList ImageList1
		{
			get
			{
				return _ImageList1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ImageList1 = value;
			}
		}
		private ImageList _ImageList1;
		internal virtual Label lblTotal
		{
			get
			{
				return _lblTotal;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTotal = value;
			}
		}
		private Label _lblTotal;
		internal virtual Button cmdDetail
		{
			get
			{
				return _cmdDetail;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdDetail_Click;
				if (_cmdDetail != null)
				{
					_cmdDetail.Click -= eventHandler;
				}
				_cmdDetail = value;
				if (_cmdDetail != null)
				{
					_cmdDetail.Click += eventHandler;
				}
			}
		}
		private Button _cmdDetail;
		public virtual ListView lvwCustomers
		{
			get
			{
				return _lvwCustomers;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same pattern as the buttons: whichever ListView is assigned here gets the
				// DoubleClick handler that opens the detail dialog.
				EventHandler eventHandler = lvwCustomers_DoubleClick;
				if (_lvwCustomers != null)
				{
					_lvwCustomers.DoubleClick -= eventHandler;
				}
				_lvwCustomers = value;
				if (_lvwCustomers != null)
				{
					_lvwCustomers.DoubleClick += eventHandler;
				}
			}
		}
		private ListView _lvwCustomers;
		internal virtual DataView dvCustomerList
		{
			get
			{
				return _dvCustomerList;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dvCustomerList = value;
			}
		}
		private DataView _dvCustomerList;
		internal virtual NorthwindDataset dsNorthwind
		{
			get
			{
				return _dsNorthwind;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dsNorthwind = value;
			}
		}
		private NorthwindDataset _dsNorthwind;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			TabControl1 = new TabControl();
			TabPage1 = new TabPage();
			lvwCustomers = new ListView();
			cmdDetail = new Button();
			cmdDelete = new Button();
			cmdNew = new Button();
			lblTotal = new Label();
			ImageList1 = new ImageList(components);
			dvCustomerList = new DataView();
			dsNorthwind = new NorthwindDataset();
			TabControl1.SuspendLayout();
			TabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dvCustomerList).BeginInit();
			((System.ComponentModel.ISupportInitialize)dsNorthwind).BeginInit();
			SuspendLayout();
			//
			//TabControl1
			//
			TabControl1.Controls.Add(TabPage1);
			TabControl1.Dock = DockStyle.Fill;
			TabControl1.Location = new Point(4, 4);
			TabControl1.Name = "TabControl1";
			TabControl1.SelectedIndex = 0;
			TabControl1.Size = new Size(484, 298);
			TabControl1.TabIndex = 0;
			//
			//TabPage1
			//
			TabPage1.BackColor = SystemColors.ControlLightLight;
			TabPage1.Controls.Add(lvwCustomers);
			TabPage1.Controls.Add(cmdDetail);
			TabPage1.Controls.Add(cmdDelete);
			TabPage1.Controls.Add(cmdNew);
			TabPage1.Controls.Add(lblTotal);
			TabPage1.Location = new Point(4, 22);
			TabPage1.Name = "TabPage1";
			TabPage1.Size = new Size(476, 272);
			TabPage1.TabIndex = 3;
			TabPage1.Text = "Customers List";
			//
			//lvwCustomers
			//
			lvwCustomers.AllowColumnReorder = true;
			lvwCustomers.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lvwCustomers.FullRowSelect = true;
			lvwCustomers.GridLines = true;
			lvwCustomers.HideSelection = false;
			lvwCustomers.Location = new Point(7, 32);
			lvwCustomers.MultiSelect = false;
			lvwCustomers.Name = "lvwCustomers";
			lvwCustomers.Size = new Size(456, 236);
			lvwCustomers.Sorting = SortOrder.Ascending;
			lvwCustomers.TabIndex = 15;
			lvwCustomers.UseCompatibleStateImageBehavior = false;
			lvwCustomers.View = View.Details;
			//
			//cmdDetail
			//
			cmdDetail.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			cmdDetail.FlatStyle = FlatStyle.System;
			cmdDetail.Location = new Point(210, 5);
			cmdDetail.Name = "cmdDetail";
			cmdDetail.Size = new Size(79, 25);
			cmdDetail.TabIndex = 14;
			cmdDetail.Text = "&Detail";
			//
			//cmdDelete
			//
			cmdDelete.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			cmdDelete.FlatStyle = FlatStyle.System;
			cmdDelete.Location = new Point(380, 5);
			cmdDelete.Name = "cmdDelete";
			cmdDelete.RightToLeft = RightToLeft.Yes;
			cmdDelete.Size = new Size(79, 25);
			cmdDelete.TabIndex = 11;
			cmdDelete.Text = "De&lete";
			//
			//cmdNew
			//
			cmdNew.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			cmdNew.FlatStyle = FlatStyle.System;
			cmdNew.Location = new Point(295, 5);
			cmdNew.Name = "cmdNew";
			cmdNew.Size = new Size(79, 25);
			cmdNew.TabIndex = 10;
			cmdNew.Text = "&New";
			//
			//lblTotal
			//
			lblTotal.FlatStyle = FlatStyle.System;
			lblTotal.Location = new Point(8, 8);
			lblTotal.Name = "lblTotal";
			lblTotal.Size = new Size(96, 17);
			lblTotal.TabIndex = 13;
			lblTotal.Text = "0 record(s)";
			lblTotal.TextAlign = ContentAlignment.MiddleLeft;
			//
			//ImageList1
			//
			ImageList1.ColorDepth = ColorDepth.Depth8Bit;
			ImageList1.ImageSize = new Size(16, 16);
			ImageList1.TransparentColor = Color.Transparent;
			//
			//dvCustomerList
			//
			dvCustomerList.Table = dsNorthwind.Customers;
			//
			//dsNorthwind
			//
			dsNorthwind.DataSetName = "Northwind";
			dsNorthwind.Locale = new System.Globalization.CultureInfo("");
			dsNorthwind.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			//
			//CustomersList
			//
			AutoScaleBaseSize = new Size(5, 14);
			ClientSize = new Size(492, 306);
			Controls.Add(TabControl1);
			Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
			MaximizeBox = false;
			Name = "CustomersList";
			Padding = new Padding(4);
			Text = "Customers List";
			TabControl1.ResumeLayout(false);
			TabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dvCustomerList).EndInit();
			((System.ComponentModel.ISupportInitialize)dsNorthwind).EndInit();
			ResumeLayout(false);
		}
		#endregion
		
		public bool IsPhoneVisible
		{
			get
			{
				return _IsPhoneVisible;
			}
			
			set
			{
				_IsPhoneVisible = value;
			}
		}
		
		public bool IsFaxVisible
		{
			get
			{
				return _IsFaxVisible;
			}
			
			set
			{
				_IsFaxVisible = value;
			}
		}
		
		private void CustomersList_Load(object sender, EventArgs e)
		{
			LoadMainListView();
		}
		
		private void cmdDelete_Click(object sender, EventArgs e)
		{
			if (lvwCustomers.SelectedItems.Count < 1)
			{
				Interaction.MsgBox("Please select a record to delete!", MsgBoxStyle.Critical, Text);
				return;
			}
			
			try
			{
				if (Interaction.MsgBox("Do yo really want to delete this customer?", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
				{
					((NorthwindDataset.CustomersRow)(((DataRowView)lvwCustomers.SelectedItems[0].Tag).Row)).Delete();
					// Only the selected item is taken out of the list rather than reloading it, so
					// the row marked deleted in the dataset and the visible list stay in step.
					lvwCustomers.SelectedItems[0].Remove();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// The context string names the operation in the error message shown to the user.
				Main_Module.UIErrorMessage(this, ex, "CustomersList_Delete");
				ProjectData.ClearProjectError();
			}
		}
		
		private void cmdNew_Click(object sender, EventArgs e)
		{
			// Each string column is set to an empty string so the new row starts with values
			// rather than DBNull, which the typed row's property getters would reject when the
			// dialog reads them.
			NorthwindDataset.CustomersRow customersRow = dsNorthwind.Customers.NewCustomersRow();
			customersRow.CustomerID = "";
			customersRow.Address = "";
			customersRow.City = "";
			customersRow.CompanyName = "";
			customersRow.ContactName = "";
			customersRow.ContactTitle = "";
			customersRow.Country = "";
			customersRow.Fax = "";
			customersRow.Phone = "";
			customersRow.PostalCode = "";
			// The row joins the table before the dialog opens and is removed again when the dialog
			// returns anything but OK.
			dsNorthwind.Customers.AddCustomersRow(customersRow);
			// The enumerator with a finally that disposes it when possible is the expanded form of
			// a foreach over the items.
			IEnumerator enumerator = default(IEnumerator);
			var frmCustomer = new Customer();
			frmCustomer.DataRow = customersRow;
			if (frmCustomer.ShowDialog() == DialogResult.OK)
			{
				// The list is rebuilt, so the new row is found again by comparing each item's
				// underlying row by reference with customersRow.
				LoadMainListView();
				try
				{
					enumerator = lvwCustomers.Items.GetEnumerator();
					while (enumerator.MoveNext())
					{
						ListViewItem listViewItem = (ListViewItem)enumerator.Current;
						if (((DataRowView)listViewItem.Tag).Row == customersRow)
						{
							listViewItem.Selected = true;
							listViewItem.EnsureVisible();
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
			}
			else
			{
				// Calling Delete on a row still in the Added state removes it from the table
				// outright, so a cancelled New leaves no trace in the dataset.
				customersRow.Delete();
			}
		}
		
		public void LoadMainListView()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The list is filled from the view in its current state, so any filter or sort
				// applied to dvCustomerList shows up here.
				Main_Module.LoadListView(lvwCustomers, dvCustomerList, ImageList1, 0L, 0.0m, true, "CustomerID");
				// The total reflects the view's rows, for example a view of 91 rows gives "91
				// Total record(s)".
				lblTotal.Text = dvCustomerList.Count + " Total record(s)";
				// Columns are removed by key after each fill, so hiding applies again every time
				// the list is reloaded.
				if (!IsPhoneVisible)
				{
					lvwCustomers.Columns.RemoveByKey("Phone");
				}
				if (!IsFaxVisible)
				{
					lvwCustomers.Columns.RemoveByKey("Fax");
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Main_Module.UIErrorMessage(this, ex, "CustomersList_Load");
				ProjectData.ClearProjectError();
			}
			finally
			{
				// Runs even when loading fails, so the wait cursor is never left showing.
				Cursor.Current = Cursors.Default;
			}
		}
		
		private void cmdDetail_Click(object sender, EventArgs e)
		{
			try {
                if (lvwCustomers.SelectedItems.Count < 1)
                {
                    Interaction.MsgBox("Please select a record to view!", MsgBoxStyle.Critical, Text);
                    return;
                }

                var frmCustomer = new Customer();
                // The index is taken before the dialog because the reload rebuilds every item, and
                // the item that ends up at the same position afterwards is the one re-selected.
                int selectIndex = lvwCustomers.SelectedIndices[0];
                frmCustomer.DataRow = (NorthwindDataset.CustomersRow)((DataRowView)lvwCustomers.SelectedItems[0].Tag).Row;
                if (frmCustomer.ShowDialog() == DialogResult.OK)
                {
                    LoadMainListView();
                    lvwCustomers.Items[selectIndex].Selected = true;
                    lvwCustomers.Items[selectIndex].EnsureVisible();
                }
            }
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Main_Module.UIErrorMessage(this, ex, "CustomersList_cmdDetail_Click");
				ProjectData.ClearProjectError();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		private void lvwCustomers_DoubleClick(object sender, EventArgs e)
		{
			// cmdDetail_Click uses neither sender nor e, so passing null for the event arguments
			// is harmless.
			cmdDetail_Click(this, null);
		}
	}
}
