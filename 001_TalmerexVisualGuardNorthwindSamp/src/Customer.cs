/*
 * A dialog edits one customer row from a typed dataset through bound text boxes. The caller
 * assigns DataRow, which logs a viewing entry and records whether the row is newly added, then
 * shows the form. On Load the text boxes are bound to the row's columns and an edit is opened on
 * the row. OK ends the edit and accepts the changes, and closes the dialog only if that succeeds.
 * Cancel rejects the changes and Delete deletes the row; both then close the dialog through their
 * button's DialogResult.
 */
namespace Talmerex.VisualGuard.NorthwindSample
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
    using Talmerex.VisualGuard.Security.Logging;
    using Microsoft.VisualBasic.CompilerServices;
	using Talmerex.VisualGuard.NorthwindSample.Common.Data;

	public class Customer : Form
    {
	
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public Customer()
        {
            // Load fires only when the form is first shown, so DataRow can still be set between
            // construction and Show.
            this.Load += this.Customers_Load;
            this.InitializeComponent();
        }

		#region Windows Form Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are disposed only on an explicit Dispose; the base class is
			// cleaned up on every path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Each control is exposed through a virtual property over a private backing field; the
		/// setter is Synchronized, so it runs under a lock on this form instance.
		/// </summary>
		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox1 = value;
			}
		}

		internal virtual Label lblCustomerID
		{
			get
			{
				return this._lblCustomerID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblCustomerID = value;
			}
		}

		internal virtual TextBox txtCustomerID
		{
			get
			{
				return this._txtCustomerID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtCustomerID = value;
			}
		}

		internal virtual Label lblCompanyName
		{
			get
			{
				return this._lblCompanyName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblCompanyName = value;
			}
		}

		internal virtual TextBox txtCompanyName
		{
			get
			{
				return this._txtCompanyName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtCompanyName = value;
			}
		}

		internal virtual Label lblContactName
		{
			get
			{
				return this._lblContactName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblContactName = value;
			}
		}

		internal virtual TextBox txtContactName
		{
			get
			{
				return this._txtContactName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtContactName = value;
			}
		}

		internal virtual Label lblContactTitle
		{
			get
			{
				return this._lblContactTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblContactTitle = value;
			}
		}

		internal virtual TextBox txtContactTitle
		{
			get
			{
				return this._txtContactTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtContactTitle = value;
			}
		}

		internal virtual Label lblAddress
		{
			get
			{
				return this._lblAddress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblAddress = value;
			}
		}

		internal virtual TextBox txtAddress
		{
			get
			{
				return this._txtAddress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtAddress = value;
			}
		}

		internal virtual Label lblCity
		{
			get
			{
				return this._lblCity;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblCity = value;
			}
		}

		internal virtual TextBox txtCity
		{
			get
			{
				return this._txtCity;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtCity = value;
			}
		}

		internal virtual Label lblRegion
		{
			get
			{
				return this._lblRegion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblRegion = value;
			}
		}

		internal virtual TextBox txtRegion
		{
			get
			{
				return this._txtRegion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtRegion = value;
			}
		}

		internal virtual Label lblPostalCode
		{
			get
			{
				return this._lblPostalCode;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblPostalCode = value;
			}
		}

		internal virtual TextBox txtPostalCode
		{
			get
			{
				return this._txtPostalCode;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtPostalCode = value;
			}
		}

		internal virtual Label lblCountry
		{
			get
			{
				return this._lblCountry;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblCountry = value;
			}
		}

		internal virtual TextBox txtCountry
		{
			get
			{
				return this._txtCountry;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtCountry = value;
			}
		}

		internal virtual Label lblPhone
		{
			get
			{
				return this._lblPhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblPhone = value;
			}
		}

		internal virtual TextBox txtPhone
		{
			get
			{
				return this._txtPhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtPhone = value;
			}
		}

		internal virtual Label lblFax
		{
			get
			{
				return this._lblFax;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblFax = value;
			}
		}
		
		internal virtual TextBox txtFax
		{
			get
			{
				return this._txtFax;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtFax = value;
			}
		}

		internal virtual Button cmdDelete
		{
			get
			{
				return this._cmdDelete;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Before storing the new button, the handler is detached from the old one, then
				// attached to the new one, so replacing the button moves the Click subscription
				// instead of leaving it on the old control or adding it twice; removal works
				// because a new delegate for the same method and target compares equal, and a null
				// button on either side is skipped.
				EventHandler handler = new EventHandler(this.cmdDelete_Click);
				Button _cmdDeleteLocal = this._cmdDelete;
				if ((_cmdDeleteLocal != null))
				{
					_cmdDeleteLocal.Click -= handler;
				}
				this._cmdDelete = value;
				_cmdDeleteLocal = this._cmdDelete;
				if ((_cmdDeleteLocal != null))
				{
					_cmdDeleteLocal.Click += handler;
				}
			}
		}

		internal virtual Button cmdCancel
		{
			get
			{
				return this._cmdCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same rewiring as cmdDelete, for the cancel handler.
				EventHandler handler = new EventHandler(this.cmdCancel_Click);
				Button _cmdCancelLocal = this._cmdCancel;
				if ((_cmdCancelLocal != null))
				{
					_cmdCancelLocal.Click -= handler;
				}
				this._cmdCancel = value;
				_cmdCancelLocal = this._cmdCancel;
				if ((_cmdCancelLocal != null))
				{
					_cmdCancelLocal.Click += handler;
				}
			}
		}

		internal virtual Button cmdSave
		{
			get
			{
				return this._cmdSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same rewiring as cmdDelete, for the save handler.
				EventHandler handler = new EventHandler(this.cmdSave_Click);
				Button _cmdSaveLocal = this._cmdSave;
				if ((_cmdSaveLocal != null))
				{
					_cmdSaveLocal.Click -= handler;
				}
				this._cmdSave = value;
				_cmdSaveLocal = this._cmdSave;
				if ((_cmdSaveLocal != null))
				{
					_cmdSaveLocal.Click += handler;
				}
			}
		}
		
		/// <summary>
		/// Assigning the buttons through their properties here is what attaches their Click
		/// handlers. Delete carries DialogResult OK and Cancel carries DialogResult Cancel, so
		/// either click closes a modal dialog after its handler runs; Save has none and sets
		/// DialogResult itself. AcceptButton and CancelButton map Enter to save and Esc to cancel.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.GroupBox1 = new GroupBox();
            this.lblCustomerID = new Label();
            this.txtCustomerID = new TextBox();
            this.lblCompanyName = new Label();
            this.txtCompanyName = new TextBox();
            this.lblContactName = new Label();
            this.txtContactName = new TextBox();
            this.lblContactTitle = new Label();
            this.txtContactTitle = new TextBox();
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblCity = new Label();
            this.txtCity = new TextBox();
            this.lblRegion = new Label();
            this.txtRegion = new TextBox();
            this.lblPostalCode = new Label();
            this.txtPostalCode = new TextBox();
            this.lblCountry = new Label();
            this.txtCountry = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.lblFax = new Label();
            this.txtFax = new TextBox();
            this.cmdDelete = new Button();
            this.cmdCancel = new Button();
            this.cmdSave = new Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //GroupBox1
            //
            this.GroupBox1.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right))));
            this.GroupBox1.Controls.Add(this.lblCustomerID);
            this.GroupBox1.Controls.Add(this.txtCustomerID);
            this.GroupBox1.Controls.Add(this.lblCompanyName);
            this.GroupBox1.Controls.Add(this.txtCompanyName);
            this.GroupBox1.Controls.Add(this.lblContactName);
            this.GroupBox1.Controls.Add(this.txtContactName);
            this.GroupBox1.Controls.Add(this.lblContactTitle);
            this.GroupBox1.Controls.Add(this.txtContactTitle);
            this.GroupBox1.Controls.Add(this.lblAddress);
            this.GroupBox1.Controls.Add(this.txtAddress);
            this.GroupBox1.Controls.Add(this.lblCity);
            this.GroupBox1.Controls.Add(this.txtCity);
            this.GroupBox1.Controls.Add(this.lblRegion);
            this.GroupBox1.Controls.Add(this.txtRegion);
            this.GroupBox1.Controls.Add(this.lblPostalCode);
            this.GroupBox1.Controls.Add(this.txtPostalCode);
            this.GroupBox1.Controls.Add(this.lblCountry);
            this.GroupBox1.Controls.Add(this.txtCountry);
            this.GroupBox1.Controls.Add(this.lblPhone);
            this.GroupBox1.Controls.Add(this.txtPhone);
            this.GroupBox1.Controls.Add(this.lblFax);
            this.GroupBox1.Controls.Add(this.txtFax);
            this.GroupBox1.FlatStyle = FlatStyle.System;
            this.GroupBox1.Location = new Point(8, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(560, 216);
            this.GroupBox1.TabIndex = 15;
            this.GroupBox1.TabStop = false;
            //
            //lblCustomerID
            //
            this.lblCustomerID.FlatStyle = FlatStyle.System;
            this.lblCustomerID.Location = new Point(8, 22);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new Size(71, 17);
            this.lblCustomerID.TabIndex = 0;
            this.lblCustomerID.Text = "Id:";
            this.lblCustomerID.TextAlign = ContentAlignment.TopRight;
            //
            //txtCustomerID
            //
            this.txtCustomerID.Location = new Point(88, 22);
            this.txtCustomerID.Name = "txtCustomerID";
            this.txtCustomerID.Size = new Size(179, 21);
            this.txtCustomerID.TabIndex = 0;
            //
            //lblCompanyName
            //
            this.lblCompanyName.FlatStyle = FlatStyle.System;
            this.lblCompanyName.Location = new Point(264, 22);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new Size(84, 18);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "Company:";
            this.lblCompanyName.TextAlign = ContentAlignment.TopRight;
            //
            //txtCompanyName
            //
            this.txtCompanyName.Location = new Point(360, 22);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(179, 21);
            this.txtCompanyName.TabIndex = 1;
            //
            //lblContactName
            //
            this.lblContactName.FlatStyle = FlatStyle.System;
            this.lblContactName.Location = new Point(8, 47);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new Size(71, 18);
            this.lblContactName.TabIndex = 2;
            this.lblContactName.Text = "Name:";
            this.lblContactName.TextAlign = ContentAlignment.TopRight;
            //
            //txtContactName
            //
            this.txtContactName.Location = new Point(88, 47);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new Size(179, 21);
            this.txtContactName.TabIndex = 2;
            //
            //lblContactTitle
            //
            this.lblContactTitle.FlatStyle = FlatStyle.System;
            this.lblContactTitle.Location = new Point(264, 47);
            this.lblContactTitle.Name = "lblContactTitle";
            this.lblContactTitle.Size = new Size(84, 25);
            this.lblContactTitle.TabIndex = 3;
            this.lblContactTitle.Text = "Title:";
            this.lblContactTitle.TextAlign = ContentAlignment.TopRight;
            //
            //txtContactTitle
            //
            this.txtContactTitle.Location = new Point(360, 47);
            this.txtContactTitle.Name = "txtContactTitle";
            this.txtContactTitle.Size = new Size(179, 21);
            this.txtContactTitle.TabIndex = 3;
            //
            //lblAddress
            //
            this.lblAddress.FlatStyle = FlatStyle.System;
            this.lblAddress.Location = new Point(8, 73);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(71, 17);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address:";
            this.lblAddress.TextAlign = ContentAlignment.TopRight;
            //
            //txtAddress
            //
            this.txtAddress.Location = new Point(88, 72);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(179, 48);
            this.txtAddress.TabIndex = 4;
            //
            //lblCity
            //
            this.lblCity.FlatStyle = FlatStyle.System;
            this.lblCity.Location = new Point(264, 73);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new Size(84, 23);
            this.lblCity.TabIndex = 5;
            this.lblCity.Text = "City:";
            this.lblCity.TextAlign = ContentAlignment.TopRight;
            //
            //txtCity
            //
            this.txtCity.Location = new Point(360, 73);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new Size(179, 21);
            this.txtCity.TabIndex = 5;
            //
            //lblRegion
            //
            this.lblRegion.FlatStyle = FlatStyle.System;
            this.lblRegion.Location = new Point(8, 128);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new Size(71, 17);
            this.lblRegion.TabIndex = 6;
            this.lblRegion.Text = "Region:";
            this.lblRegion.TextAlign = ContentAlignment.TopRight;
            //
            //txtRegion
            //
            this.txtRegion.Location = new Point(88, 128);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new Size(179, 21);
            this.txtRegion.TabIndex = 6;
            //
            //lblPostalCode
            //
            this.lblPostalCode.FlatStyle = FlatStyle.System;
            this.lblPostalCode.Location = new Point(264, 99);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new Size(84, 21);
            this.lblPostalCode.TabIndex = 7;
            this.lblPostalCode.Text = "PostalCode:";
            this.lblPostalCode.TextAlign = ContentAlignment.TopRight;
            //
            //txtPostalCode
            //
            this.txtPostalCode.Location = new Point(360, 99);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new Size(179, 21);
            this.txtPostalCode.TabIndex = 7;
            //
            //lblCountry
            //
            this.lblCountry.FlatStyle = FlatStyle.System;
            this.lblCountry.Location = new Point(8, 160);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(71, 17);
            this.lblCountry.TabIndex = 8;
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = ContentAlignment.TopRight;
            //
            //txtCountry
            //
            this.txtCountry.Location = new Point(88, 160);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new Size(179, 21);
            this.txtCountry.TabIndex = 8;
            //
            //lblPhone
            //
            this.lblPhone.FlatStyle = FlatStyle.System;
            this.lblPhone.Location = new Point(264, 125);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(84, 19);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.TextAlign = ContentAlignment.TopRight;
            //
            //txtPhone
            //
            this.txtPhone.Location = new Point(360, 125);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(179, 21);
            this.txtPhone.TabIndex = 9;
            //
            //lblFax
            //
            this.lblFax.FlatStyle = FlatStyle.System;
            this.lblFax.Location = new Point(8, 184);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new Size(71, 17);
            this.lblFax.TabIndex = 10;
            this.lblFax.Text = "Fax:";
            this.lblFax.TextAlign = ContentAlignment.TopRight;
            //
            //txtFax
            //
            this.txtFax.Location = new Point(88, 184);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(179, 21);
            this.txtFax.TabIndex = 10;
            //
            //cmdDelete
            //
            this.cmdDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdDelete.DialogResult = DialogResult.OK;
            this.cmdDelete.FlatStyle = FlatStyle.System;
            this.cmdDelete.Location = new Point(312, 240);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new Size(79, 25);
            this.cmdDelete.TabIndex = 14;
            this.cmdDelete.Text = "&Delete";
            //
            //cmdCancel
            //
            this.cmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.FlatStyle = FlatStyle.System;
            this.cmdCancel.Location = new Point(488, 240);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(79, 25);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "&Cancel";
            //
            //cmdSave
            //
            this.cmdSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdSave.FlatStyle = FlatStyle.System;
            this.cmdSave.Location = new Point(400, 240);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(79, 25);
            this.cmdSave.TabIndex = 12;
            this.cmdSave.Text = "OK";
            //
            //Customer
            //
            this.AcceptButton = this.cmdSave;
            this.AutoScaleBaseSize = new Size(5, 14);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(578, 280);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customer";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Customers";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion

        private GroupBox _GroupBox1;

        private Label _lblCustomerID;

        private TextBox _txtCustomerID;

        private Label _lblCompanyName;

        private TextBox _txtCompanyName;

        private Label _lblContactName;

        private TextBox _txtContactName;

        private Label _lblContactTitle;

        private TextBox _txtContactTitle;

        private Label _lblAddress;

        private TextBox _txtAddress;

        private Label _lblCity;

        private TextBox _txtCity;

        private Label _lblRegion;

        private TextBox _txtRegion;

        private Label _lblPostalCode;

        private TextBox _txtPostalCode;

        private Label _lblCountry;

        private TextBox _txtCountry;

        private Label _lblPhone;

        private TextBox _txtPhone;

        private Label _lblFax;

        private TextBox _txtFax;

        private Button _cmdDelete;

        private Button _cmdCancel;

        private Button _cmdSave;

        /// <summary>
        /// Bind_Controls handles its own failures, so this handler only sees exceptions thrown from
        /// that method's catch block. The ProjectData calls set and then clear the Visual Basic
        /// error state around the report.
        /// </summary>
        private void Customers_Load(System.Object sender, EventArgs e)
        {
            try
            {
                this.Bind_Controls();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e1 = ex;
                Main_Module.UIErrorMessage(this, e1, "Customers_Load");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Resets the wait cursor whether binding succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        #region Event Handlers

        /// <summary>
        /// The row under edit, shared by every handler in this form; it must be assigned through
        /// DataRow before the form loads.
        /// </summary>
        private NorthwindDataset.CustomersRow mCustomer;

        /// <summary>
        /// True when the assigned row was in the Added state at the moment of assignment.
        /// </summary>
        private bool mIsNew;

        public NorthwindDataset.CustomersRow DataRow
        {
            get
            {
                return this.mCustomer;
            }
            // The field is stored before the log entry is built, so a null value is kept and then
            // the CustomerID access throws NullReferenceException. The [p:...] placeholders in
            // both templates name keys of verboseData; 101 is passed as the entry's event id.
            set
            {
                this.mCustomer = value;
                StringDictionary verboseData = new StringDictionary();
                verboseData.Add("Id", this.mCustomer.CustomerID.ToString());
                verboseData.Add("Customer", this.mCustomer.CompanyName);
                verboseData.Add("ContactTitle", this.mCustomer.ContactTitle);
                VGLogger.Write(new VGLogEntry(
                    101,
                    "Viewing Customer: [p:ContactTitle] [p:Id]",
                    "Customer ID:[tab][p:Id][newline]Customer:[tab][p:Customer]",
                    System.Diagnostics.TraceEventType.Information,
                    verboseData));
                // Taken at assignment time, so later edits do not change it.
                this.mIsNew = (this.mCustomer.RowState == DataRowState.Added);
            }
        }

        /// <summary>
        /// Binds the eleven text boxes to the row's columns and opens an edit on the row. If
        /// mCustomer is null, BeginEdit at the latest throws, and the catch block reports the error
        /// and closes the form.
        /// </summary>
        public void Bind_Controls()
        {
            try
            {
                // Controls holds only the form's direct children, so this loop reaches the group
                // box and the three buttons, not the text boxes nested inside the group box.
                foreach (Control objControl in this.Controls)
                {
                    objControl.DataBindings.Clear();
                }
                Main_Module.SetFieldBindings(this.txtCustomerID, this.mCustomer, "CustomerID", "text");
                Main_Module.SetFieldBindings(this.txtCompanyName, this.mCustomer, "CompanyName", "text");
                Main_Module.SetFieldBindings(this.txtContactName, this.mCustomer, "ContactName", "text");
                Main_Module.SetFieldBindings(this.txtContactTitle, this.mCustomer, "ContactTitle", "text");
                Main_Module.SetFieldBindings(this.txtAddress, this.mCustomer, "Address", "text");
                Main_Module.SetFieldBindings(this.txtCity, this.mCustomer, "City", "text");
                // The region box is bound to the CustomerRegion column.
                Main_Module.SetFieldBindings(this.txtRegion, this.mCustomer, "CustomerRegion", "text");
                Main_Module.SetFieldBindings(this.txtPostalCode, this.mCustomer, "PostalCode", "text");
                Main_Module.SetFieldBindings(this.txtCountry, this.mCustomer, "Country", "text");
                Main_Module.SetFieldBindings(this.txtPhone, this.mCustomer, "Phone", "text");
                Main_Module.SetFieldBindings(this.txtFax, this.mCustomer, "Fax", "text");
                // Changes that arrive through the bindings are buffered as proposed values until
                // the edit is ended, which lets OK commit them in one step.
                this.mCustomer.BeginEdit();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                Main_Module.UIErrorMessage(this, e, "Customers_Bind_Controls_Click");
                this.Close();
                ProjectData.ClearProjectError();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdDelete_Click(System.Object sender, System.EventArgs e)
        {
            // An Added row is detached from its table by Delete; any other row is marked Deleted.
            // The button's DialogResult OK then closes the dialog.
            this.mCustomer.Delete();
        }

        private void cmdSave_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // EndEdit commits the proposed values and can throw, for example on a constraint
                // violation. AcceptChanges then makes the current values the original ones and
                // sets RowState to Unchanged.
                this.mCustomer.EndEdit();
                this.mCustomer.AcceptChanges();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show(this, "Invalid data" + Environment.NewLine + ex.Message);
                // None keeps the dialog open, so the user can correct the data and press OK again.
                this.DialogResult = DialogResult.None;
                ProjectData.ClearProjectError();

                return;
            }
            // Reached only when both calls succeeded; this is what closes the dialog with OK,
            // because the save button has no DialogResult of its own.
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Reverts the row to its last accepted values; the button's DialogResult Cancel then
            // closes the dialog.
            this.mCustomer.RejectChanges();
        }

        #endregion
    }
}
