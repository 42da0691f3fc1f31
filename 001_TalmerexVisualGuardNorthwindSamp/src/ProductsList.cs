/*
 * Shows the Products table of a NorthwindDataset in a DataGrid and lets the caller read back the
 * row the user has selected. The designer code binds the grid to a DataView. When the form loads,
 * the dataset is swapped for freshly fetched data and the view is pointed at its Products table.
 * Any cell change then enables the OK button. SelectOnly switches the view between editable and
 * read-only, and SelectedProduct reads the grid's current row through its binding manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

namespace Talmerex.VisualGuard.NorthwindSample
{
	/// <summary>
	/// A dialog: OK and Cancel carry DialogResult values and are set as the form's accept and
	/// cancel buttons, so a caller can show it modally and check the result.
	/// </summary>
	public class ProductsList : Form
	{
		/// <summary>
		/// Backing value for SelectOnly; the view's permissions are changed in the setter rather
		/// than derived from this field.
		/// </summary>
		private bool mSelectOnly;

		private IContainer components;

		[field: AccessedThroughProperty("dvList")]
		private DataView _dvList;

		[field: AccessedThroughProperty("dgList")]
		private DataGrid _dgList;

		[field: AccessedThroughProperty("OK")]
		private Button _OK;

		[field: AccessedThroughProperty("cancel")]
		private Button _cancel;

		[field: AccessedThroughProperty("dataGridTableStyle")]
		private DataGridTableStyle _dataGridTableStyle;

		[field: AccessedThroughProperty("discontinuedDataGridBoolColumn")]
		private DataGridBoolColumn _discontinuedDataGridBoolColumn;

		[field: AccessedThroughProperty("nameDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _nameDataGridTextBoxColumn;

		[field: AccessedThroughProperty("categoryDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _categoryDataGridTextBoxColumn;

		[field: AccessedThroughProperty("idDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _idDataGridTextBoxColumn;

		[field: AccessedThroughProperty("priceDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _priceDataGridTextBoxColumn;

		[field: AccessedThroughProperty("unitsInStockDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _unitsInStockDataGridTextBoxColumn;

		[field: AccessedThroughProperty("unitsOnOrderDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _unitsOnOrderDataGridTextBoxColumn;

		[field: AccessedThroughProperty("quantityPerUnitDataGridTextBoxColumn")]
		private DataGridTextBoxColumn _quantityPerUnitDataGridTextBoxColumn;

		/// <summary>
		/// The instance made in InitializeComponent only gives the view a table to bind to at
		/// design time; LoadMainListView replaces it with the fetched dataset.
		/// </summary>
		[field: AccessedThroughProperty("dsList")]
		private NorthwindDataset _dsList;

		internal virtual DataView dvList
		{
			get
			{
				return _dvList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dvList = value;
			}
		}

		internal virtual DataGrid dgList
		{
			get
			{
				return _dgList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dgList = value;
			}
		}

		internal virtual Button OK
		{
			get
			{
				return _OK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_OK = value;
			}
		}

		internal virtual Button cancel
		{
			get
			{
				return _cancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cancel = value;
			}
		}

		internal virtual DataGridTableStyle dataGridTableStyle
		{
			get
			{
				return _dataGridTableStyle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dataGridTableStyle = value;
			}
		}

		internal virtual DataGridBoolColumn discontinuedDataGridBoolColumn
		{
			get
			{
				return _discontinuedDataGridBoolColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_discontinuedDataGridBoolColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn nameDataGridTextBoxColumn
		{
			get
			{
				return _nameDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_nameDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn categoryDataGridTextBoxColumn
		{
			get
			{
				return _categoryDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_categoryDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn idDataGridTextBoxColumn
		{
			get
			{
				return _idDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_idDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn priceDataGridTextBoxColumn
		{
			get
			{
				return _priceDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_priceDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn unitsInStockDataGridTextBoxColumn
		{
			get
			{
				return _unitsInStockDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_unitsInStockDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn unitsOnOrderDataGridTextBoxColumn
		{
			get
			{
				return _unitsOnOrderDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_unitsOnOrderDataGridTextBoxColumn = value;
			}
		}

		internal virtual DataGridTextBoxColumn quantityPerUnitDataGridTextBoxColumn
		{
			get
			{
				return _quantityPerUnitDataGridTextBoxColumn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_quantityPerUnitDataGridTextBoxColumn = value;
			}
		}

		internal virtual NorthwindDataset dsList
		{
			get
			{
				return _dsList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_dsList = value;
			}
		}

		public ProductsList()
		{
			// The handler is attached before the controls are built, but it only runs when the
			// form is first shown, by which time InitializeComponent has finished.
			base.Load += new EventHandler(ProductsList_Load);
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsList));
			dvList = new DataView();
			dsList = new NorthwindDataset();
			dgList = new DataGrid();
			dataGridTableStyle = new DataGridTableStyle();
			discontinuedDataGridBoolColumn = new DataGridBoolColumn();
			idDataGridTextBoxColumn = new DataGridTextBoxColumn();
			nameDataGridTextBoxColumn = new DataGridTextBoxColumn();
			categoryDataGridTextBoxColumn = new DataGridTextBoxColumn();
			priceDataGridTextBoxColumn = new DataGridTextBoxColumn();
			quantityPerUnitDataGridTextBoxColumn = new DataGridTextBoxColumn();
			unitsInStockDataGridTextBoxColumn = new DataGridTextBoxColumn();
			unitsOnOrderDataGridTextBoxColumn = new DataGridTextBoxColumn();
			OK = new Button();
			cancel = new Button();
			((System.ComponentModel.ISupportInitialize)dvList).BeginInit();
			((System.ComponentModel.ISupportInitialize)dsList).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgList).BeginInit();
			SuspendLayout();
			dvList.Table = dsList.Products;
			dsList.DataSetName = "Northwind";
			dsList.Locale = new System.Globalization.CultureInfo("en-US");
			dsList.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			dgList.AllowNavigation = false;
			resources.ApplyResources(dgList, "dgList");
			dgList.BackgroundColor = Color.LightGray;
			dgList.CaptionVisible = false;
			dgList.DataMember = "";
			dgList.DataSource = dvList;
			dgList.HeaderForeColor = SystemColors.ControlText;
			dgList.Name = "dgList";
			dgList.TableStyles.AddRange(new DataGridTableStyle[]
			{
				dataGridTableStyle
			});
			dataGridTableStyle.AlternatingBackColor = Color.Lavender;
			dataGridTableStyle.DataGrid = dgList;
			dataGridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
				discontinuedDataGridBoolColumn,
				idDataGridTextBoxColumn,
				nameDataGridTextBoxColumn,
				categoryDataGridTextBoxColumn,
				priceDataGridTextBoxColumn,
				quantityPerUnitDataGridTextBoxColumn,
				unitsInStockDataGridTextBoxColumn,
				unitsOnOrderDataGridTextBoxColumn
			});
			dataGridTableStyle.HeaderForeColor = SystemColors.ControlText;
			dataGridTableStyle.MappingName = "Products";
			resources.ApplyResources(discontinuedDataGridBoolColumn, "discontinuedDataGridBoolColumn");
			resources.ApplyResources(idDataGridTextBoxColumn, "idDataGridTextBoxColumn");
			idDataGridTextBoxColumn.Format = "n0";
			idDataGridTextBoxColumn.FormatInfo = null;
			idDataGridTextBoxColumn.ReadOnly = true;
			nameDataGridTextBoxColumn.Format = "";
			nameDataGridTextBoxColumn.FormatInfo = null;
			resources.ApplyResources(nameDataGridTextBoxColumn, "nameDataGridTextBoxColumn");
			categoryDataGridTextBoxColumn.Format = "";
			categoryDataGridTextBoxColumn.FormatInfo = null;
			resources.ApplyResources(categoryDataGridTextBoxColumn, "categoryDataGridTextBoxColumn");
			resources.ApplyResources(priceDataGridTextBoxColumn, "priceDataGridTextBoxColumn");
			priceDataGridTextBoxColumn.Format = "C";
			priceDataGridTextBoxColumn.FormatInfo = null;
			quantityPerUnitDataGridTextBoxColumn.Format = "N";
			quantityPerUnitDataGridTextBoxColumn.FormatInfo = null;
			resources.ApplyResources(quantityPerUnitDataGridTextBoxColumn, "quantityPerUnitDataGridTextBoxColumn");
			resources.ApplyResources(unitsInStockDataGridTextBoxColumn, "unitsInStockDataGridTextBoxColumn");
			unitsInStockDataGridTextBoxColumn.Format = "n0";
			unitsInStockDataGridTextBoxColumn.FormatInfo = null;
			unitsInStockDataGridTextBoxColumn.ReadOnly = true;
			resources.ApplyResources(unitsOnOrderDataGridTextBoxColumn, "unitsOnOrderDataGridTextBoxColumn");
			unitsOnOrderDataGridTextBoxColumn.Format = "n0";
			unitsOnOrderDataGridTextBoxColumn.FormatInfo = null;
			unitsOnOrderDataGridTextBoxColumn.ReadOnly = true;
			resources.ApplyResources(OK, "OK");
			OK.DialogResult = DialogResult.OK;
			OK.Name = "OK";
			resources.ApplyResources(cancel, "cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Name = "cancel";
			base.AcceptButton = OK;
			resources.ApplyResources(this, "$this");
			base.CancelButton = cancel;
			Controls.Add(cancel);
			Controls.Add(OK);
			Controls.Add(dgList);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ProductsList";
			ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)dvList).EndInit();
			((System.ComponentModel.ISupportInitialize)dsList).EndInit();
			((System.ComponentModel.ISupportInitialize)dgList).EndInit();
			ResumeLayout(false);
		}

		private void ProductsList_Load(object sender, EventArgs e)
		{
			LoadMainListView();
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		public void LoadMainListView()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The fetched dataset replaces the field, so the view still refers to the old
				// table until the next line repoints it.
				dsList = NorthwindData.GetNorthwindData();
				dvList.Table = dsList.Products;
				// The handler is attached to the new table; the old table's subscription is left
				// on that discarded object.
				dsList.Products.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
			}
			catch (Exception ex)
			{
				// On failure the error is reported with the tag "ProductsList_Load" and the grid
				// keeps whatever table it was bound to before.
				ProjectData.SetProjectError(ex);
				Exception exception = ex;
				Main_Module.UIErrorMessage(this, exception, "ProductsList_Load");
				ProjectData.ClearProjectError();
			}
			finally
			{
				// Runs after success or failure, so the wait cursor never outlives the load.
				Cursor.Current = Cursors.Default;
			}
		}

		private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Fires for a change to any column of any row, including rows the user has just added.
			OK.Enabled = true;
		}

		public bool SelectOnly
		{
			get
			{
				return mSelectOnly;
			}
			set
			{
				// The flags live on dvList, which survives reloads because LoadMainListView
				// changes only its Table. A setting made before the form is shown therefore still
				// applies after loading.
				mSelectOnly = value;
				// With value true the grid can neither add, edit nor delete rows; false restores
				// all three.
				dvList.AllowNew = !value;
				dvList.AllowEdit = !value;
				dvList.AllowDelete = !value;
			}
		}

		public NorthwindDataset.ProductsRow SelectedProduct
		{
			get
			{
				// Looking up the same source and member pair the grid binds to returns the grid's
				// own currency manager, so Position follows the highlighted row.
				BindingManagerBase manager = dgList.BindingContext[RuntimeHelpers.GetObjectValue(dgList.DataSource), dgList.DataMember];
				// With no rows, or no current position, there is no selection and the property
				// yields null instead of throwing.
				if (manager.Count == 0 || manager.Position < 0)
					return null;
				// The cast holds because the grid's source is a DataView, whose items are
				// DataRowView objects.
				DataRow row = ((DataRowView)manager.Current).Row;

				if (row == null)
					return null;
				// Any row that is not the typed products row also yields null, so callers only
				// have to check for null.
				if (!(row is NorthwindDataset.ProductsRow))
					return null;
				return (NorthwindDataset.ProductsRow)row;
			}
		}
	}
}
