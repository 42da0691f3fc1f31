/*
 * Shows the Northwind employees table in a list view and lets the user add, view or edit, and
 * delete employee rows in an in-memory dataset. The constructor swaps in the dataset returned by
 * NorthwindData.GetNorthwindData and binds the DataView to its Employees table. The Load event
 * then fills the list through LoadMainListView, which the New, Detail and Delete paths call again
 * after a confirmed change to rebuild the items. Each list item's Tag holds a DataRowView whose
 * Row is the EmployeesRow those buttons act on. Deletion is gated by a VisualGuard permission that
 * compares a Country permission property with the selected row's Country.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Text;
using global::System.Data;
using global::System.Runtime.CompilerServices;
using global::System.Windows.Forms;
using global::Microsoft.VisualBasic.CompilerServices;
using global::Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample
{
    /// <summary>
    /// The control properties below wire their own event handlers in their setters, so assigning a
    /// control in InitializeComponent is what hooks up the Click and DoubleClick handlers.
    /// </summary>
    public class EmployeesList : global::System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only the ImageList is created with the components container in InitializeComponent.
            // The controls on the form are released by the base Form disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.TabControl1 = new global::System.Windows.Forms.TabControl();
            this.TabPage1 = new global::System.Windows.Forms.TabPage();
            this.lvwEmployees = new global::System.Windows.Forms.ListView();
            this.cmdDetail = new global::System.Windows.Forms.Button();
            this.lblTotal = new global::System.Windows.Forms.Label();
            this.cmdDelete = new global::System.Windows.Forms.Button();
            this.cmdNew = new global::System.Windows.Forms.Button();
            this.ImageList1 = new global::System.Windows.Forms.ImageList(this.components);
            this.dvEmployeeList = new global::System.Data.DataView();
            this.dsNorthwindData = new global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dvEmployeeList)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsNorthwindData)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new global::System.Drawing.Point(4, 4);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new global::System.Drawing.Size(484, 298);
            this.TabControl1.TabIndex = 0;
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.lvwEmployees);
            this.TabPage1.Controls.Add(this.cmdDetail);
            this.TabPage1.Controls.Add(this.lblTotal);
            this.TabPage1.Controls.Add(this.cmdDelete);
            this.TabPage1.Controls.Add(this.cmdNew);
            this.TabPage1.Location = new global::System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new global::System.Drawing.Size(476, 272);
            this.TabPage1.TabIndex = 3;
            this.TabPage1.Text = "Employees";
            // 
            // lvwEmployees
            // 
            this.lvwEmployees.AllowColumnReorder = true;
            this.lvwEmployees.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.lvwEmployees.FullRowSelect = true;
            this.lvwEmployees.GridLines = true;
            this.lvwEmployees.HideSelection = false;
            this.lvwEmployees.Location = new global::System.Drawing.Point(11, 39);
            this.lvwEmployees.MultiSelect = false;
            this.lvwEmployees.Name = "lvwEmployees";
            this.lvwEmployees.Size = new global::System.Drawing.Size(448, 219);
            this.lvwEmployees.Sorting = global::System.Windows.Forms.SortOrder.Ascending;
            this.lvwEmployees.TabIndex = 15;
            this.lvwEmployees.UseCompatibleStateImageBehavior = false;
            this.lvwEmployees.View = global::System.Windows.Forms.View.Details;
            // 
            // cmdDetail
            // 
            this.cmdDetail.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.cmdDetail.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdDetail.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.cmdDetail.Location = new global::System.Drawing.Point(206, 9);
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Size = new global::System.Drawing.Size(79, 25);
            this.cmdDetail.TabIndex = 14;
            this.cmdDetail.Text = "&Detail";
            this.cmdDetail.UseVisualStyleBackColor = false;
            // 
            // lblTotal
            // 
            this.lblTotal.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.lblTotal.Location = new global::System.Drawing.Point(16, 13);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new global::System.Drawing.Size(104, 17);
            this.lblTotal.TabIndex = 13;
            this.lblTotal.Text = "0 record(s)";
            this.lblTotal.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.cmdDelete.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdDelete.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.cmdDelete.Location = new global::System.Drawing.Point(376, 9);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            this.cmdDelete.Size = new global::System.Drawing.Size(79, 25);
            this.cmdDelete.TabIndex = 11;
            this.cmdDelete.Text = "De&lete";
            this.cmdDelete.UseVisualStyleBackColor = false;
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.cmdNew.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdNew.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.cmdNew.Location = new global::System.Drawing.Point(291, 9);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new global::System.Drawing.Size(79, 25);
            this.cmdNew.TabIndex = 10;
            this.cmdNew.Text = "&New";
            this.cmdNew.UseVisualStyleBackColor = false;
            // 
            // ImageList1
            // 
            this.ImageList1.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImageList1.ImageSize = new global::System.Drawing.Size(16, 16);
            this.ImageList1.TransparentColor = global::System.Drawing.Color.Transparent;
            // 
            // dvEmployeeList
            // 
            this.dvEmployeeList.Table = this.dsNorthwindData.Employees;
            // 
            // dsNorthwindData
            // 
            this.dsNorthwindData.DataSetName = "Northwind";
            this.dsNorthwindData.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.dsNorthwindData.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // EmployeesList
            // 
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 14);
            this.ClientSize = new global::System.Drawing.Size(492, 306);
            this.Controls.Add(this.TabControl1);
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)0);
            this.MaximizeBox = false;
            this.Name = "EmployeesList";
            this.Padding = new global::System.Windows.Forms.Padding(4);
            this.Text = "Employee List";
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.dvEmployeeList)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dsNorthwindData)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Backing fields for the properties below, whose setters move an event handler from the
        /// old control to the new one.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Button _cmdDelete;
        private global::System.Windows.Forms.Button _cmdNew;
        private global::System.Windows.Forms.Button _cmdDetail;
        private global::System.Windows.Forms.ListView _lvwEmployees;

        internal virtual global::System.Windows.Forms.TabControl TabControl1 { get; set; }

        internal virtual global::System.Windows.Forms.TabPage TabPage1 { get; set; }

        internal virtual global::System.Windows.Forms.Button cmdDelete
        {
            get
            {
                return this._cmdDelete;
            }

            // Synchronized locks the form instance for the whole setter, so two of these setters
            // can't interleave their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same instance and method compares equal to the one
                // attached earlier. The -= therefore removes the handler from the previous button
                // before the new button is subscribed, so a handler never fires twice or stays on
                // a replaced control.
                global::System.EventHandler value2 = new global::System.EventHandler(this.cmdDelete_Click);
                global::System.Windows.Forms.Button cmdDelete = this._cmdDelete;
                if (cmdDelete != null)
                {
                    cmdDelete.Click -= value2;
                }
                this._cmdDelete = value;
                cmdDelete = this._cmdDelete;
                if (cmdDelete != null)
                {
                    cmdDelete.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Button cmdNew
        {
            get
            {
                return this._cmdNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach wiring as cmdDelete, here for cmdNew_Click.
                global::System.EventHandler value2 = new global::System.EventHandler(this.cmdNew_Click);
                global::System.Windows.Forms.Button cmdNew = this._cmdNew;
                if (cmdNew != null)
                {
                    cmdNew.Click -= value2;
                }
                this._cmdNew = value;
                cmdNew = this._cmdNew;
                if (cmdNew != null)
                {
                    cmdNew.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.ImageList ImageList1 { get; set; }

        internal virtual global::System.Windows.Forms.Label lblTotal { get; set; }

        internal virtual global::System.Windows.Forms.Button cmdDetail
        {
            get
            {
                return this._cmdDetail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach wiring, here for cmdDetail_Click.
                global::System.EventHandler value2 = new global::System.EventHandler(this.cmdDetail_Click);
                global::System.Windows.Forms.Button cmdDetail = this._cmdDetail;
                if (cmdDetail != null)
                {
                    cmdDetail.Click -= value2;
                }
                this._cmdDetail = value;
                cmdDetail = this._cmdDetail;
                if (cmdDetail != null)
                {
                    cmdDetail.Click += value2;
                }
            }
        }

        internal virtual global::System.Windows.Forms.ListView lvwEmployees
        {
            get
            {
                return this._lvwEmployees;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring, but on DoubleClick, so double-clicking a list row runs the Detail
                // logic.
                global::System.EventHandler value2 = new global::System.EventHandler(this.lvwEmployees_DoubleClick);
                global::System.Windows.Forms.ListView lvwEmployees = this._lvwEmployees;
                if (lvwEmployees != null)
                {
                    lvwEmployees.DoubleClick -= value2;
                }
                this._lvwEmployees = value;
                lvwEmployees = this._lvwEmployees;
                if (lvwEmployees != null)
                {
                    lvwEmployees.DoubleClick += value2;
                }
            }
        }

        /// <summary>
        /// The view that LoadMainListView reads and counts. Its Table must point at whichever
        /// dataset dsNorthwindData currently holds.
        /// </summary>
        internal virtual global::System.Data.DataView dvEmployeeList { get; set; }

        internal virtual global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset dsNorthwindData { get; set; }


        public EmployeesList()
            : base()
        {
            // Load is subscribed here, so the list is filled when the form first loads, which is
            // after the constructor has rebound the view to the loaded dataset.
            base.Load += new global::System.EventHandler(this.EmployeesList_Load);
            //This call is required by the Windows Form Designer.
            this.InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            this.dsNorthwindData = global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindData.GetNorthwindData();
            // The designer bound the view to the empty dataset it created. Without this rebinding
            // the list would show that dataset instead of the one just loaded.
            this.dvEmployeeList.Table = this.dsNorthwindData.Employees;
            return;

        }

        private void EmployeesList_Load(object sender, global::System.EventArgs e)
        {
            this.LoadMainListView();
            return;

        }

        private void cmdDelete_Click(object sender, global::System.EventArgs e)
        {
            // A selection is required. MultiSelect is off, so SelectedItems[0] below is the single
            // chosen item.
            if (this.lvwEmployees.SelectedItems.Count < 1)
            {
                global::Microsoft.VisualBasic.Interaction.MsgBox("Please select a record to delete!", global::Microsoft.VisualBasic.MsgBoxStyle.Critical, this.Text);
                return;
            }
            else
            {
                // Looks up a VisualGuard permission by its path for the current principal. When
                // the principal holds no such permission, the delete goes ahead unrestricted.
                global::Talmerex.VisualGuard.Security.VGIPermission permission = global::Talmerex.VisualGuard.Security.VGSecurityManager.Principal.GetPermission("\\Employees\\Disallow to edit employees of other countries");
                // If the permission is held, the delete is allowed only when its Country property
                // equals the row's Country under binary, case-sensitive comparison. For example, a
                // permission Country of "USA" allows a row with "USA" but not one with "UK" or
                // "usa".
                if (permission == null || global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(permission["Country"]), ((global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow)((global::System.Data.DataRowView)this.lvwEmployees.SelectedItems[0].Tag).Row).Country, false) == 0)
                {
                    try
                    {
                        // On Yes the row is marked deleted in the dataset, its item is removed,
                        // and the list is rebuilt so the total label drops by one.
                        if (global::Microsoft.VisualBasic.Interaction.MsgBox("Do yo really want to delete this customer?", global::Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == global::Microsoft.VisualBasic.MsgBoxResult.Yes)
                        {
                            ((global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow)((global::System.Data.DataRowView)this.lvwEmployees.SelectedItems[0].Tag).Row).Delete();
                            this.lvwEmployees.SelectedItems[0].Remove();
                            this.LoadMainListView();
                        }
                    }
                    catch (global::System.Exception ex)
                    {
                        // VB runtime error bookkeeping around the shared UI error handler. Set
                        // records the exception and Clear resets it afterwards, so the error
                        // doesn't propagate out of the click handler.
                        ProjectData.SetProjectError(ex);
                        global::System.Exception exc = ex;
                        NorthwindSample.Main_Module.UIErrorMessage(this, exc, "CustomersList_Delete");
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    // The permission is held but the two Country values differ.
                    global::System.Windows.Forms.MessageBox.Show("You are not allowed to edit or delete this employee");
                }

                return;
            }

        }

        private void cmdNew_Click(object sender, global::System.EventArgs e)
        {
            // Gives each of these columns a non-null default (empty string, zero salary,
            // DateTime.MinValue dates) before the row is added.
            global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow employee = this.dsNorthwindData.Employees.NewEmployeesRow();
            employee.LastName = "";
            employee.FirstName = "";
            employee.City = "";
            employee.Country = "";
            employee.Extension = "";
            employee.HomePhone = "";
            employee.Notes = "";
            employee.PostalCode = "";
            employee.Salary = 0;
            employee.Title = "";
            employee.TitleOfCourtesy = "";
            employee.BirthDate = global::System.DateTime.MinValue;
            employee.HireDate = global::System.DateTime.MinValue;
            // The row joins the Employees table before the dialog opens, so the dialog works on a
            // row already in the table. On Cancel it is removed again below.
            this.dsNorthwindData.Employees.AddEmployeesRow(employee);

            if (new global::Talmerex.VisualGuard.NorthwindSample.Employee() { c = employee }.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                // Rebuilds the list so the new row has an item before the loop below searches for
                // it.
                this.LoadMainListView();

                // The rebuild creates new items, so the new row is found by comparing each Tag's
                // DataRowView.Row with the row reference. The matching item is then selected and
                // scrolled into view.
                global::System.Collections.IEnumerator enumerator = default;
                try
                {
                    enumerator = this.lvwEmployees.Items.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        global::System.Windows.Forms.ListViewItem li = (global::System.Windows.Forms.ListViewItem)enumerator.Current;
                        if (((global::System.Data.DataRowView)li.Tag).Row == employee)
                        {
                            li.Selected = true;
                            li.EnsureVisible();
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it implements IDisposable, as a foreach would.
                    if (enumerator is global::System.IDisposable)
                    {
                        (enumerator as global::System.IDisposable).Dispose();
                    }
                }
            }
            else
            {
                // Deleting a row whose state is still Added removes it from the table at once, so
                // a cancelled New leaves no pending insert in the dataset.
                employee.Delete();
            }
            return;
        }

        /// <summary>
        /// Public so other code can refresh the list. Errors go to the shared UI error handler
        /// instead of propagating, and the finally block restores the default cursor in either
        /// case.
        /// </summary>
        public void LoadMainListView()
        {

            try
            {
                global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.WaitCursor;
                NorthwindSample.Main_Module.LoadListView(this.lvwEmployees, this.dvEmployeeList, this.ImageList1, 0, 0, true, "CustomerID");
                // The count comes from the view's current rows, which exclude rows marked deleted
                // under the default row state filter. For example, 9 remaining rows give "9 Total
                // record(s)".
                this.lblTotal.Text = this.dvEmployeeList.Count.ToString() + " Total record(s)";
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::System.Exception exc = ex;
                NorthwindSample.Main_Module.UIErrorMessage(this, exc, "EmployeesList_Load");
                ProjectData.ClearProjectError();
            }
            finally
            {
                global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.Default;
            }
            return;
        }

        private void cmdDetail_Click(object sender, global::System.EventArgs e)
        {
            try
            {
                if (this.lvwEmployees.SelectedItems.Count < 1)
                {
                    global::Microsoft.VisualBasic.Interaction.MsgBox("Please select a record to view!", global::Microsoft.VisualBasic.MsgBoxStyle.Critical, this.Text);
                }
                else
                {
                    NorthwindSample.Employee frmDetail = new NorthwindSample.Employee();
                    // The position is captured before the dialog opens because LoadMainListView
                    // rebuilds every item. After OK, the item at the same index is selected again
                    // and scrolled into view.
                    int itemIndex = this.lvwEmployees.SelectedIndices[0];
                    // The dialog receives the live dataset row behind the selected item, not a
                    // copy taken by this code.
                    frmDetail.c = (global::Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset.EmployeesRow)((global::System.Data.DataRowView)this.lvwEmployees.SelectedItems[0].Tag).Row;
                    if (frmDetail.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
                    {
                        this.LoadMainListView();
                        this.lvwEmployees.Items[itemIndex].Selected = true;
                        this.lvwEmployees.Items[itemIndex].EnsureVisible();
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::System.Exception exc = ex;
                NorthwindSample.Main_Module.UIErrorMessage(this, exc, "CustomersList_cmdDetail_Click");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Resets the cursor whatever the outcome, matching the finally block in
                // LoadMainListView.
                global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.Default;
            }
            return;

        }

        private void lvwEmployees_DoubleClick(object sender, global::System.EventArgs e)
        {
            // Reuses the Detail button logic. That handler reads neither sender nor e, so passing
            // this and null is enough.
            this.cmdDetail_Click(this, null);
            return;

        }
    }
}
