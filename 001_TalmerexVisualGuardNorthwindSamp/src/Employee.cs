/*
 * Provides a fixed-size dialog for editing one row of the employees table. Before the form is
 * shown, a caller assigns the row through the property c. Assigning it writes a "viewing" log
 * entry and raises EmployeeChanged. On Load, Bind_Controls binds each text box to a column of that
 * row, and the salary is saved in salaryTmp. OK writes a security log entry when the salary
 * differs from that saved value, then commits the row. Cancel rolls the row back and Delete
 * deletes it. CanEdit lets callers check a VisualGuard country permission against the row's
 * Country.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.NorthwindSample
{
	/// <summary>
	/// Each button's DialogResult decides how the dialog closes. The Click handlers reset
	/// DialogResult to None on failure so the dialog stays open.
	/// </summary>
	public class Employee : Form
	{
		/// <summary>
		/// The row being edited. It is null until c is set, and Load, Bind_Controls and every
		/// button handler dereference it, so c must be assigned before the form is shown.
		/// </summary>
		private NorthwindDataset.EmployeesRow mEmployee;

		/// <summary>
		/// Salary as it stood when the form loaded, used by cmdSave_Click to detect a change. For
		/// example, if it loaded as 2500 and the user types 2750, OK logs OldSalary 2500 and
		/// NewSalary 2750.
		/// </summary>
		internal decimal salaryTmp;

		public Employee()
		{
			// Load fires only when the form is first shown, so subscribing before
			// InitializeComponent builds the controls is harmless.
			Load += new EventHandler(this.Employees_Load);
			this.InitializeComponent();
		}

		/// <summary>
		/// The components container is disposed only on an explicit Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every control property wraps a private backing field. MethodImplOptions.Synchronized on
		/// an instance setter locks on the form itself, so assignments are serialized with the
		/// other synchronized setters.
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

		internal virtual Label lblEmployeeID
		{
			get
			{
				return this._lblEmployeeID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblEmployeeID = value;
			}
		}

		internal virtual TextBox txtEmployeeID
		{
			get
			{
				return this._txtEmployeeID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtEmployeeID = value;
			}
		}

		internal virtual Label lblLastName
		{
			get
			{
				return this._lblLastName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblLastName = value;
			}
		}

		internal virtual TextBox txtLastName
		{
			get
			{
				return this._txtLastName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtLastName = value;
			}
		}

		internal virtual Label lblFirstName
		{
			get
			{
				return this._lblFirstName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblFirstName = value;
			}
		}

		internal virtual TextBox txtFirstName
		{
			get
			{
				return this._txtFirstName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtFirstName = value;
			}
		}

		internal virtual Label lblTitle
		{
			get
			{
				return this._lblTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblTitle = value;
			}
		}

		internal virtual TextBox txtTitle
		{
			get
			{
				return this._txtTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtTitle = value;
			}
		}

		internal virtual Label lblTitleOfCourtesy
		{
			get
			{
				return this._lblTitleOfCourtesy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblTitleOfCourtesy = value;
			}
		}

		internal virtual TextBox txtTitleOfCourtesy
		{
			get
			{
				return this._txtTitleOfCourtesy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtTitleOfCourtesy = value;
			}
		}

		internal virtual Label lblBirthDate
		{
			get
			{
				return this._lblBirthDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblBirthDate = value;
			}
		}

		internal virtual TextBox txtBirthDate
		{
			get
			{
				return this._txtBirthDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtBirthDate = value;
			}
		}

		internal virtual Label lblHireDate
		{
			get
			{
				return this._lblHireDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblHireDate = value;
			}
		}

		internal virtual TextBox txtHireDate
		{
			get
			{
				return this._txtHireDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtHireDate = value;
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

		internal virtual Label lblHomePhone
		{
			get
			{
				return this._lblHomePhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblHomePhone = value;
			}
		}

		internal virtual TextBox txtHomePhone
		{
			get
			{
				return this._txtHomePhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtHomePhone = value;
			}
		}

		internal virtual Label lblExtension
		{
			get
			{
				return this._lblExtension;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblExtension = value;
			}
		}

		internal virtual TextBox txtExtension
		{
			get
			{
				return this._txtExtension;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtExtension = value;
			}
		}

		internal virtual Label lblNotes
		{
			get
			{
				return this._lblNotes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblNotes = value;
			}
		}

		internal virtual TextBox txtNotes
		{
			get
			{
				return this._txtNotes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtNotes = value;
			}
		}

		internal virtual Label lblReportsTo
		{
			get
			{
				return this._lblReportsTo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblReportsTo = value;
			}
		}

		internal virtual TextBox txtReportsTo
		{
			get
			{
				return this._txtReportsTo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtReportsTo = value;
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
				// Replacing the button moves the Click handler: it is detached from the old button
				// and attached to the new one. This works because delegates built from the same
				// target and method compare equal, so Remove finds the earlier subscription.
				// Exactly one cmdDelete_Click subscription stays live, on whichever button is
				// current.
				EventHandler value2 = new EventHandler(this.cmdDelete_Click);
				if (this._cmdDelete != null)
				{
					this._cmdDelete.Click -= value2;
				}
				this._cmdDelete = value;
				if (this._cmdDelete != null)
				{
					this._cmdDelete.Click += value2;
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
				// Same rewiring as cmdDelete, for cmdCancel_Click.
				EventHandler value2 = new EventHandler(this.cmdCancel_Click);
				if (this._cmdCancel != null)
				{
					this._cmdCancel.Click -= value2;
				}
				this._cmdCancel = value;
				if (this._cmdCancel != null)
				{
					this._cmdCancel.Click += value2;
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
				// Same rewiring as cmdDelete, for cmdSave_Click.
				EventHandler value2 = new EventHandler(this.cmdSave_Click);
				if (this._cmdSave != null)
				{
					this._cmdSave.Click -= value2;
				}
				this._cmdSave = value;
				if (this._cmdSave != null)
				{
					this._cmdSave.Click += value2;
				}
			}
		}

		internal virtual Label lblSalary
		{
			get
			{
				return this._lblSalary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblSalary = value;
			}
		}

		internal virtual TextBox txtSalary
		{
			get
			{
				return this._txtSalary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtSalary = value;
			}
		}

		/// <summary>
		/// Add and remove are lock-free. Each builds a new combined delegate from a snapshot and
		/// publishes it only if the field still holds that snapshot.
		/// </summary>
		public event EventHandler<EmployeeChangedEventArg> EmployeeChanged
		{
			add
			{
				EventHandler<EmployeeChangedEventArg> eventHandler = this.EmployeeChangedEvent;
				EventHandler<EmployeeChangedEventArg> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<EmployeeChangedEventArg> value2 = (EventHandler<EmployeeChangedEventArg>)Delegate.Combine(eventHandler2, value);
					// If another thread changed the field between the read and this exchange,
					// CompareExchange returns the newer value. That differs from eventHandler2, so
					// the loop retries and combines against it.
					eventHandler = Interlocked.CompareExchange<EventHandler<EmployeeChangedEventArg>>(ref this.EmployeeChangedEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<EmployeeChangedEventArg> eventHandler = this.EmployeeChangedEvent;
				EventHandler<EmployeeChangedEventArg> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Remove returns the original list unchanged when the handler was
					// never subscribed, so removal of an unknown handler is a no-op.
					EventHandler<EmployeeChangedEventArg> value2 = (EventHandler<EmployeeChangedEventArg>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<EmployeeChangedEventArg>>(ref this.EmployeeChangedEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Builds the layout and assigns the controls through the wrapper properties, which is what
		/// hooks the three Click handlers. cmdDelete carries DialogResult.OK and cmdCancel carries
		/// DialogResult.Cancel, so clicking either closes the dialog with that result unless a
		/// handler resets it. cmdSave has no DialogResult, so cmdSave_Click sets OK itself.
		/// AcceptButton maps Enter to cmdSave and CancelButton maps Esc to cmdCancel.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.GroupBox1 = new GroupBox();
			this.lblSalary = new Label();
			this.txtSalary = new TextBox();
			this.lblEmployeeID = new Label();
			this.txtEmployeeID = new TextBox();
			this.lblLastName = new Label();
			this.txtLastName = new TextBox();
			this.lblFirstName = new Label();
			this.txtFirstName = new TextBox();
			this.lblTitle = new Label();
			this.txtTitle = new TextBox();
			this.lblTitleOfCourtesy = new Label();
			this.txtTitleOfCourtesy = new TextBox();
			this.lblBirthDate = new Label();
			this.txtBirthDate = new TextBox();
			this.lblHireDate = new Label();
			this.txtHireDate = new TextBox();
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
			this.lblHomePhone = new Label();
			this.txtHomePhone = new TextBox();
			this.lblExtension = new Label();
			this.txtExtension = new TextBox();
			this.lblNotes = new Label();
			this.txtNotes = new TextBox();
			this.lblReportsTo = new Label();
			this.txtReportsTo = new TextBox();
			this.cmdDelete = new Button();
			this.cmdCancel = new Button();
			this.cmdSave = new Button();
			this.GroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.GroupBox1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.GroupBox1.Controls.Add(this.lblSalary);
			this.GroupBox1.Controls.Add(this.txtSalary);
			this.GroupBox1.Controls.Add(this.lblEmployeeID);
			this.GroupBox1.Controls.Add(this.txtEmployeeID);
			this.GroupBox1.Controls.Add(this.lblLastName);
			this.GroupBox1.Controls.Add(this.txtLastName);
			this.GroupBox1.Controls.Add(this.lblFirstName);
			this.GroupBox1.Controls.Add(this.txtFirstName);
			this.GroupBox1.Controls.Add(this.lblTitle);
			this.GroupBox1.Controls.Add(this.txtTitle);
			this.GroupBox1.Controls.Add(this.lblTitleOfCourtesy);
			this.GroupBox1.Controls.Add(this.txtTitleOfCourtesy);
			this.GroupBox1.Controls.Add(this.lblBirthDate);
			this.GroupBox1.Controls.Add(this.txtBirthDate);
			this.GroupBox1.Controls.Add(this.lblHireDate);
			this.GroupBox1.Controls.Add(this.txtHireDate);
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
			this.GroupBox1.Controls.Add(this.lblHomePhone);
			this.GroupBox1.Controls.Add(this.txtHomePhone);
			this.GroupBox1.Controls.Add(this.lblExtension);
			this.GroupBox1.Controls.Add(this.txtExtension);
			this.GroupBox1.Controls.Add(this.lblNotes);
			this.GroupBox1.Controls.Add(this.txtNotes);
			this.GroupBox1.Controls.Add(this.lblReportsTo);
			this.GroupBox1.Controls.Add(this.txtReportsTo);
			this.GroupBox1.FlatStyle = FlatStyle.System;
			this.GroupBox1.Location = new Point(8, 8);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(536, 277);
			this.GroupBox1.TabIndex = 15;
			this.GroupBox1.TabStop = false;
			this.lblSalary.FlatStyle = FlatStyle.System;
			this.lblSalary.Location = new Point(16, 200);
			this.lblSalary.Name = "lblSalary";
			this.lblSalary.Size = new Size(71, 17);
			this.lblSalary.TabIndex = 18;
			this.lblSalary.Text = "Salary:";
			this.lblSalary.TextAlign = ContentAlignment.TopRight;
			this.txtSalary.Location = new Point(96, 200);
			this.txtSalary.Name = "txtSalary";
			this.txtSalary.Size = new Size(163, 21);
			this.txtSalary.TabIndex = 17;
			this.lblEmployeeID.FlatStyle = FlatStyle.System;
			this.lblEmployeeID.Location = new Point(17, 22);
			this.lblEmployeeID.Name = "lblEmployeeID";
			this.lblEmployeeID.Size = new Size(71, 17);
			this.lblEmployeeID.TabIndex = 0;
			this.lblEmployeeID.Text = "Id:";
			this.lblEmployeeID.TextAlign = ContentAlignment.TopRight;
			this.txtEmployeeID.Location = new Point(96, 22);
			this.txtEmployeeID.Name = "txtEmployeeID";
			this.txtEmployeeID.Size = new Size(163, 21);
			this.txtEmployeeID.TabIndex = 0;
			this.lblLastName.FlatStyle = FlatStyle.System;
			this.lblLastName.Location = new Point(272, 22);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new Size(60, 17);
			this.lblLastName.TabIndex = 1;
			this.lblLastName.Text = "Last Name:";
			this.lblLastName.TextAlign = ContentAlignment.TopRight;
			this.txtLastName.Location = new Point(344, 22);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new Size(179, 21);
			this.txtLastName.TabIndex = 1;
			this.lblFirstName.FlatStyle = FlatStyle.System;
			this.lblFirstName.Location = new Point(17, 47);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new Size(71, 18);
			this.lblFirstName.TabIndex = 2;
			this.lblFirstName.Text = "First Name:";
			this.lblFirstName.TextAlign = ContentAlignment.TopRight;
			this.txtFirstName.Location = new Point(96, 47);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new Size(163, 21);
			this.txtFirstName.TabIndex = 2;
			this.lblTitle.FlatStyle = FlatStyle.System;
			this.lblTitle.Location = new Point(272, 47);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(60, 18);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "Title:";
			this.lblTitle.TextAlign = ContentAlignment.TopRight;
			this.txtTitle.Location = new Point(344, 47);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new Size(179, 21);
			this.txtTitle.TabIndex = 3;
			this.lblTitleOfCourtesy.FlatStyle = FlatStyle.System;
			this.lblTitleOfCourtesy.Location = new Point(17, 73);
			this.lblTitleOfCourtesy.Name = "lblTitleOfCourtesy";
			this.lblTitleOfCourtesy.Size = new Size(71, 17);
			this.lblTitleOfCourtesy.TabIndex = 4;
			this.lblTitleOfCourtesy.Text = "Courtesy:";
			this.lblTitleOfCourtesy.TextAlign = ContentAlignment.TopRight;
			this.txtTitleOfCourtesy.Location = new Point(96, 73);
			this.txtTitleOfCourtesy.Name = "txtTitleOfCourtesy";
			this.txtTitleOfCourtesy.Size = new Size(163, 21);
			this.txtTitleOfCourtesy.TabIndex = 4;
			this.lblBirthDate.FlatStyle = FlatStyle.System;
			this.lblBirthDate.Location = new Point(272, 73);
			this.lblBirthDate.Name = "lblBirthDate";
			this.lblBirthDate.Size = new Size(60, 17);
			this.lblBirthDate.TabIndex = 5;
			this.lblBirthDate.Text = "Birth Date:";
			this.lblBirthDate.TextAlign = ContentAlignment.TopRight;
			this.txtBirthDate.Location = new Point(344, 73);
			this.txtBirthDate.Name = "txtBirthDate";
			this.txtBirthDate.Size = new Size(179, 21);
			this.txtBirthDate.TabIndex = 5;
			this.lblHireDate.FlatStyle = FlatStyle.System;
			this.lblHireDate.Location = new Point(17, 99);
			this.lblHireDate.Name = "lblHireDate";
			this.lblHireDate.Size = new Size(71, 17);
			this.lblHireDate.TabIndex = 6;
			this.lblHireDate.Text = "Hire Date:";
			this.lblHireDate.TextAlign = ContentAlignment.TopRight;
			this.txtHireDate.Location = new Point(96, 99);
			this.txtHireDate.Name = "txtHireDate";
			this.txtHireDate.Size = new Size(163, 21);
			this.txtHireDate.TabIndex = 6;
			this.lblAddress.FlatStyle = FlatStyle.System;
			this.lblAddress.Location = new Point(272, 99);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new Size(60, 17);
			this.lblAddress.TabIndex = 7;
			this.lblAddress.Text = "Address:";
			this.lblAddress.TextAlign = ContentAlignment.TopRight;
			this.txtAddress.Location = new Point(344, 99);
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new Size(179, 61);
			this.txtAddress.TabIndex = 7;
			this.lblCity.FlatStyle = FlatStyle.System;
			this.lblCity.Location = new Point(17, 125);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new Size(71, 17);
			this.lblCity.TabIndex = 8;
			this.lblCity.Text = "City:";
			this.lblCity.TextAlign = ContentAlignment.TopRight;
			this.txtCity.Location = new Point(96, 125);
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new Size(163, 21);
			this.txtCity.TabIndex = 8;
			this.lblRegion.FlatStyle = FlatStyle.System;
			this.lblRegion.Location = new Point(272, 168);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new Size(60, 17);
			this.lblRegion.TabIndex = 9;
			this.lblRegion.Text = "Region:";
			this.lblRegion.TextAlign = ContentAlignment.TopRight;
			this.txtRegion.Location = new Point(344, 168);
			this.txtRegion.Name = "txtRegion";
			this.txtRegion.Size = new Size(179, 21);
			this.txtRegion.TabIndex = 9;
			this.lblPostalCode.FlatStyle = FlatStyle.System;
			this.lblPostalCode.Location = new Point(17, 151);
			this.lblPostalCode.Name = "lblPostalCode";
			this.lblPostalCode.Size = new Size(71, 17);
			this.lblPostalCode.TabIndex = 10;
			this.lblPostalCode.Text = "Postal Code:";
			this.lblPostalCode.TextAlign = ContentAlignment.TopRight;
			this.txtPostalCode.Location = new Point(96, 151);
			this.txtPostalCode.Name = "txtPostalCode";
			this.txtPostalCode.Size = new Size(163, 21);
			this.txtPostalCode.TabIndex = 10;
			this.lblCountry.FlatStyle = FlatStyle.System;
			this.lblCountry.Location = new Point(272, 192);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new Size(60, 17);
			this.lblCountry.TabIndex = 11;
			this.lblCountry.Text = "Country:";
			this.lblCountry.TextAlign = ContentAlignment.TopRight;
			this.txtCountry.Location = new Point(344, 192);
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Size = new Size(179, 21);
			this.txtCountry.TabIndex = 11;
			this.lblHomePhone.FlatStyle = FlatStyle.System;
			this.lblHomePhone.Location = new Point(17, 177);
			this.lblHomePhone.Name = "lblHomePhone";
			this.lblHomePhone.Size = new Size(71, 17);
			this.lblHomePhone.TabIndex = 12;
			this.lblHomePhone.Text = "Home Phone:";
			this.lblHomePhone.TextAlign = ContentAlignment.TopRight;
			this.txtHomePhone.Location = new Point(96, 177);
			this.txtHomePhone.Name = "txtHomePhone";
			this.txtHomePhone.Size = new Size(163, 21);
			this.txtHomePhone.TabIndex = 12;
			this.lblExtension.FlatStyle = FlatStyle.System;
			this.lblExtension.Location = new Point(272, 216);
			this.lblExtension.Name = "lblExtension";
			this.lblExtension.Size = new Size(60, 17);
			this.lblExtension.TabIndex = 13;
			this.lblExtension.Text = "Extension:";
			this.lblExtension.TextAlign = ContentAlignment.TopRight;
			this.txtExtension.Location = new Point(344, 216);
			this.txtExtension.Name = "txtExtension";
			this.txtExtension.Size = new Size(179, 21);
			this.txtExtension.TabIndex = 13;
			this.lblNotes.FlatStyle = FlatStyle.System;
			this.lblNotes.Location = new Point(272, 240);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new Size(60, 18);
			this.lblNotes.TabIndex = 14;
			this.lblNotes.Text = "Notes:";
			this.lblNotes.TextAlign = ContentAlignment.TopRight;
			this.txtNotes.Location = new Point(344, 240);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new Size(179, 21);
			this.txtNotes.TabIndex = 15;
			this.lblReportsTo.FlatStyle = FlatStyle.System;
			this.lblReportsTo.Location = new Point(17, 228);
			this.lblReportsTo.Name = "lblReportsTo";
			this.lblReportsTo.Size = new Size(71, 18);
			this.lblReportsTo.TabIndex = 16;
			this.lblReportsTo.Text = "Reports To:";
			this.lblReportsTo.TextAlign = ContentAlignment.TopRight;
			this.txtReportsTo.Location = new Point(96, 228);
			this.txtReportsTo.Name = "txtReportsTo";
			this.txtReportsTo.Size = new Size(163, 21);
			this.txtReportsTo.TabIndex = 16;
			this.cmdDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cmdDelete.BackColor = SystemColors.Control;
			this.cmdDelete.DialogResult = DialogResult.OK;
			this.cmdDelete.FlatStyle = FlatStyle.System;
			this.cmdDelete.Location = new Point(288, 301);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new Size(79, 25);
			this.cmdDelete.TabIndex = 14;
			this.cmdDelete.Text = "&Delete";
			this.cmdDelete.UseVisualStyleBackColor = false;
			this.cmdCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cmdCancel.BackColor = SystemColors.Control;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.Location = new Point(464, 301);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(79, 25);
			this.cmdCancel.TabIndex = 13;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cmdSave.BackColor = SystemColors.Control;
			this.cmdSave.FlatStyle = FlatStyle.System;
			this.cmdSave.Location = new Point(376, 301);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new Size(79, 25);
			this.cmdSave.TabIndex = 12;
			this.cmdSave.Text = "OK";
			this.cmdSave.UseVisualStyleBackColor = false;
			base.AcceptButton = this.cmdSave;
			base.AutoScaleBaseSize = new Size(5, 14);
			base.CancelButton = this.cmdCancel;
			base.ClientSize = new Size(552, 339);
			base.Controls.Add(this.GroupBox1);
			base.Controls.Add(this.cmdDelete);
			base.Controls.Add(this.cmdCancel);
			base.Controls.Add(this.cmdSave);
			base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Employee";
			base.Padding = new Padding(4);
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Employee";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Binding happens before the salary snapshot, and both run only once when the form is
		/// first shown. Any failure is reported through Main_Module.UIErrorMessage, and the wait
		/// cursor is always reset.
		/// </summary>
		private void Employees_Load(object sender, EventArgs e)
		{
			try
			{
				this.Bind_Controls();
				// The snapshot must be taken before the user can type, otherwise the comparison in
				// cmdSave_Click would see no change.
				this.salaryTmp = this.mEmployee.Salary;
			}
			catch (Exception ex)
			{
				Main_Module.UIErrorMessage(this, ex, "Employees_Load");
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Public, so it may be called again after c is reassigned. Existing bindings in the form's
		/// Controls collection are cleared first, because WinForms throws when two bindings target
		/// the same property of one control.
		/// </summary>
		public void Bind_Controls()
		{
			IEnumerator enumerator = null;
			try
			{
				try
				{
					// The enumerate-and-dispose pattern below is the expanded form of a For Each
					// loop. The enumerator is disposed only if it implements IDisposable.
					enumerator = this.Controls.GetEnumerator();
					while (enumerator.MoveNext())
					{
						((Control)enumerator.Current).DataBindings.Clear();
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				// Each call binds one text box to the named column of mEmployee. The fourth
				// argument is a format key ("long", "nullabletext", "date", "currency")
				// interpreted by Main_Module.SetFieldBindings. The region box binds to the column
				// named "EmployeeRegion".
				Main_Module.SetFieldBindings(this.txtEmployeeID, this.mEmployee, "EmployeeID", "long");
				Main_Module.SetFieldBindings(this.txtLastName, this.mEmployee, "LastName", "nullabletext");
				Main_Module.SetFieldBindings(this.txtFirstName, this.mEmployee, "FirstName", "nullabletext");
				Main_Module.SetFieldBindings(this.txtTitle, this.mEmployee, "Title", "nullabletext");
				Main_Module.SetFieldBindings(this.txtTitleOfCourtesy, this.mEmployee, "TitleOfCourtesy", "nullabletext");
				Main_Module.SetFieldBindings(this.txtBirthDate, this.mEmployee, "BirthDate", "date");
				Main_Module.SetFieldBindings(this.txtHireDate, this.mEmployee, "HireDate", "date");
				Main_Module.SetFieldBindings(this.txtAddress, this.mEmployee, "Address", "nullabletext");
				Main_Module.SetFieldBindings(this.txtCity, this.mEmployee, "City", "nullabletext");
				Main_Module.SetFieldBindings(this.txtRegion, this.mEmployee, "EmployeeRegion", "nullabletext");
				Main_Module.SetFieldBindings(this.txtPostalCode, this.mEmployee, "PostalCode", "nullabletext");
				Main_Module.SetFieldBindings(this.txtCountry, this.mEmployee, "Country", "nullabletext");
				Main_Module.SetFieldBindings(this.txtHomePhone, this.mEmployee, "HomePhone", "nullabletext");
				Main_Module.SetFieldBindings(this.txtExtension, this.mEmployee, "Extension", "nullabletext");
				Main_Module.SetFieldBindings(this.txtNotes, this.mEmployee, "Notes", "nullabletext");
				Main_Module.SetFieldBindings(this.txtReportsTo, this.mEmployee, "ReportsTo", "long");
				Main_Module.SetFieldBindings(this.txtSalary, this.mEmployee, "Salary", "currency");
			}
			catch (Exception ex)
			{
				// A binding failure is reported and then closes the form, so a half-bound editor
				// is never left open.
				Main_Module.UIErrorMessage(this, ex, "Employees_Bind_Controls_Click");
				base.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// DataRow.Delete removes a row still in the Added state from its table, and otherwise
		/// marks it Deleted until changes are accepted. On success, the button's DialogResult.OK
		/// closes the dialog.
		/// </summary>
		private void cmdDelete_Click(object sender, EventArgs e)
		{
			try
			{
				this.mEmployee.Delete();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Unable to delete" + Environment.NewLine + ex.Message);
				// Resetting to None cancels the close that the button's DialogResult.OK would
				// otherwise trigger.
				base.DialogResult = DialogResult.None;
			}
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			try
			{
				// decimal.Compare compares by value, so 2500.00 and 2500 count as equal and write
				// no log entry. Only a real change in amount is logged.
				if (decimal.Compare(this.salaryTmp, this.mEmployee.Salary) != 0)
				{
					StringDictionary stringDictionary = new StringDictionary();
					stringDictionary.Add("OldSalary", Conversions.ToString(this.salaryTmp));
					stringDictionary.Add("NewSalary", Conversions.ToString(this.mEmployee.Salary));
					stringDictionary.Add("TitleOfCourtesy", this.mEmployee.TitleOfCourtesy);
					stringDictionary.Add("EmployeeName", this.mEmployee.LastName + " " + this.mEmployee.FirstName);
					// Event id 103. The [p:...] tokens in the message name the keys of the
					// dictionary built above, and [username] and [userid] are left for
					// VGSecurityManager to fill.
					VGSecurityManager.WriteLog(new VGLogEntry(103, "Change salary", "[username] (id=[userid]) has changed the salary [p:TitleOfCourtesy][p:EmployeeName] of [p:OldSalary] to [p:NewSalary]", TraceEventType.Information, stringDictionary));
				}
				// EndEdit commits any pending edit first so it is included. AcceptChanges then
				// makes the current values the originals, after which cmdCancel's RejectChanges
				// can no longer restore the earlier ones. Exceptions from either call, such as
				// constraint violations, reach the catch below.
				this.mEmployee.EndEdit();
				this.mEmployee.AcceptChanges();
				// Set explicitly because cmdSave has no DialogResult of its own. On failure the
				// catch sets None, keeping the dialog open for correction.
				base.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Invalid data" + Environment.NewLine + ex.Message);
				base.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Getter and setter for the edited row. The setter stores the row, then writes a view log
		/// entry (event id 102) with the id and name, then raises EmployeeChanged. Assigning null
		/// stores null and then throws NullReferenceException when EmployeeID is read, before the
		/// log or the event.
		/// </summary>
		public NorthwindDataset.EmployeesRow c
		{
			get
			{
				return mEmployee;
			}
			set
			{
				this.mEmployee = value;
				StringDictionary stringDictionary = new StringDictionary();
				stringDictionary.Add("Id", this.mEmployee.EmployeeID.ToString());
				stringDictionary.Add("EmployeeName", this.mEmployee.LastName + " " + this.mEmployee.FirstName);
				VGLogger.Write(new VGLogEntry(102, "Viewing Employee: [p:EmployeeName] [p:Id]", "Consultation of Employee: [p:EmployeeName] [p:Id]", TraceEventType.Information, stringDictionary));
				// The delegate is copied to a local before the null check, so a concurrent
				// unsubscribe cannot leave a null invocation target.
				EventHandler<EmployeeChangedEventArg> employeeChangedEvent = this.EmployeeChangedEvent;
				if (employeeChangedEvent != null)
				{
					employeeChangedEvent(this, new EmployeeChangedEventArg(this.mEmployee));
				}
			}
		}

		/// <summary>
		/// Returns false when no row is set. Returns true when the current principal lacks the
		/// "Disallow to edit employees of other countries" permission. Otherwise it returns true
		/// only if the permission's Country argument equals the row's Country. The comparison is
		/// binary because the textCompare argument is false. For example, with permission "UK", a
		/// Country of "UK" gives true, while "USA" or "uk" gives false.
		/// </summary>
		public bool CanEdit
		{
			get
			{
				bool result;
				if (this.mEmployee == null)
				{
					result = false;
				}
				else
				{
					VGIPermission permission = VGSecurityManager.Principal.GetPermission("\\Employees\\Disallow to edit employees of other countries");
					result = (permission == null || Operators.CompareString(Conversions.ToString(permission["Country"]), this.mEmployee.Country, false) == 0);
				}
				return result;
			}
		}

		/// <summary>
		/// RejectChanges restores the row's original values and cancels a pending edit. Any
		/// exception is swallowed, and the button's DialogResult.Cancel still closes the dialog.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.mEmployee.RejectChanges();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Backing fields for the control properties above. AccessedThroughProperty names the
		/// property that wraps each one.
		/// </summary>
		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("lblEmployeeID")]
		private Label _lblEmployeeID;

		[AccessedThroughProperty("txtEmployeeID")]
		private TextBox _txtEmployeeID;

		[AccessedThroughProperty("lblLastName")]
		private Label _lblLastName;

		[AccessedThroughProperty("txtLastName")]
		private TextBox _txtLastName;

		[AccessedThroughProperty("lblFirstName")]
		private Label _lblFirstName;

		[AccessedThroughProperty("txtFirstName")]
		private TextBox _txtFirstName;

		[AccessedThroughProperty("lblTitle")]
		private Label _lblTitle;

		[AccessedThroughProperty("txtTitle")]
		private TextBox _txtTitle;

		[AccessedThroughProperty("lblTitleOfCourtesy")]
		private Label _lblTitleOfCourtesy;

		[AccessedThroughProperty("txtTitleOfCourtesy")]
		private TextBox _txtTitleOfCourtesy;

		[AccessedThroughProperty("lblBirthDate")]
		private Label _lblBirthDate;

		[AccessedThroughProperty("txtBirthDate")]
		private TextBox _txtBirthDate;

		[AccessedThroughProperty("lblHireDate")]
		private Label _lblHireDate;

		[AccessedThroughProperty("txtHireDate")]
		private TextBox _txtHireDate;

		[AccessedThroughProperty("lblAddress")]
		private Label _lblAddress;

		[AccessedThroughProperty("txtAddress")]
		private TextBox _txtAddress;

		[AccessedThroughProperty("lblCity")]
		private Label _lblCity;

		[AccessedThroughProperty("txtCity")]
		private TextBox _txtCity;

		[AccessedThroughProperty("lblRegion")]
		private Label _lblRegion;

		[AccessedThroughProperty("txtRegion")]
		private TextBox _txtRegion;

		[AccessedThroughProperty("lblPostalCode")]
		private Label _lblPostalCode;

		[AccessedThroughProperty("txtPostalCode")]
		private TextBox _txtPostalCode;

		[AccessedThroughProperty("lblCountry")]
		private Label _lblCountry;

		[AccessedThroughProperty("txtCountry")]
		private TextBox _txtCountry;

		[AccessedThroughProperty("lblHomePhone")]
		private Label _lblHomePhone;

		[AccessedThroughProperty("txtHomePhone")]
		private TextBox _txtHomePhone;

		[AccessedThroughProperty("lblExtension")]
		private Label _lblExtension;

		[AccessedThroughProperty("txtExtension")]
		private TextBox _txtExtension;

		[AccessedThroughProperty("lblNotes")]
		private Label _lblNotes;

		[AccessedThroughProperty("txtNotes")]
		private TextBox _txtNotes;

		[AccessedThroughProperty("lblReportsTo")]
		private Label _lblReportsTo;

		[AccessedThroughProperty("txtReportsTo")]
		private TextBox _txtReportsTo;

		/// <summary>
		/// These three button fields must be assigned only through their properties, or the Click
		/// handlers are not attached.
		/// </summary>
		[AccessedThroughProperty("cmdDelete")]
		private Button _cmdDelete;

		[AccessedThroughProperty("cmdCancel")]
		private Button _cmdCancel;

		[AccessedThroughProperty("cmdSave")]
		private Button _cmdSave;

		[AccessedThroughProperty("lblSalary")]
		private Label _lblSalary;

		[AccessedThroughProperty("txtSalary")]
		private TextBox _txtSalary;

		/// <summary>
		/// Backing delegate for EmployeeChanged. It is swapped atomically by the add and remove
		/// accessors and invoked from the c setter.
		/// </summary>
		private EventHandler<EmployeeChangedEventArg> EmployeeChangedEvent;

		/// <summary>
		/// Container released in Dispose when disposing is true. Dispose checks it for null first.
		/// </summary>
		private IContainer components;
	}
}
