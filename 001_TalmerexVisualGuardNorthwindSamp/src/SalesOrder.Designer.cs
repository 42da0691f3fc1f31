namespace Talmerex.VisualGuard.NorthwindSample
{
    partial class SalesOrder
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrder));
            this.dgList = new System.Windows.Forms.DataGrid();
            this.OrderDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.OrderIDDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ProductIDDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ProductNameDataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.UnitPriceDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.QuantityDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.DiscountDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ItemTotalDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.OrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblCustomerID = new System.Windows.Forms.Label();
            this.txtCustomerID = new System.Windows.Forms.TextBox();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.txtEmployeeID = new System.Windows.Forms.TextBox();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.txtOrderDate = new System.Windows.Forms.TextBox();
            this.lblRequiredDate = new System.Windows.Forms.Label();
            this.txtRequiredDate = new System.Windows.Forms.TextBox();
            this.lblShippedDate = new System.Windows.Forms.Label();
            this.txtShippedDate = new System.Windows.Forms.TextBox();
            this.lblShipVia = new System.Windows.Forms.Label();
            this.txtShipVia = new System.Windows.Forms.TextBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.lblShipName = new System.Windows.Forms.Label();
            this.txtShipName = new System.Windows.Forms.TextBox();
            this.lblShipAddress = new System.Windows.Forms.Label();
            this.txtShipAddress = new System.Windows.Forms.TextBox();
            this.lblShipCity = new System.Windows.Forms.Label();
            this.txtShipCity = new System.Windows.Forms.TextBox();
            this.lblShipRegion = new System.Windows.Forms.Label();
            this.txtShipRegion = new System.Windows.Forms.TextBox();
            this.lblShipPostalCode = new System.Windows.Forms.Label();
            this.txtShipPostalCode = new System.Windows.Forms.TextBox();
            this.lblShipCountry = new System.Windows.Forms.Label();
            this.txtShipCountry = new System.Windows.Forms.TextBox();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.cmdAddItem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailsBindingSource)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgList
            // 
            this.dgList.AlternatingBackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.dgList, "dgList");
            this.dgList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgList.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            this.dgList.CaptionForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.CaptionVisible = false;
            this.dgList.DataMember = "";
            this.dgList.DataSource = this.OrderDetailsBindingSource;
            this.dgList.FlatMode = true;
            this.dgList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.GridLineColor = System.Drawing.Color.Gainsboro;
            this.dgList.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgList.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgList.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgList.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.LinkColor = System.Drawing.Color.Teal;
            this.dgList.Name = "dgList";
            this.dgList.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.dgList.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.SelectionBackColor = System.Drawing.Color.CadetBlue;
            this.dgList.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.DataGridTableStyle});
            this.dgList.CurrentCellChanged += new System.EventHandler(this.dgList_CurrentCellChanged);
            // 
            // OrderDetailsBindingSource
            // 
            this.OrderDetailsBindingSource.AllowNew = false;
            this.OrderDetailsBindingSource.DataMember = "OrderDetails";
            this.OrderDetailsBindingSource.DataSource = typeof(Talmerex.VisualGuard.NorthwindSample.Common.Data.NorthwindDataset);
            // 
            // DataGridTableStyle
            // 
            this.DataGridTableStyle.AlternatingBackColor = System.Drawing.Color.Lavender;
            this.DataGridTableStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridTableStyle.DataGrid = this.dgList;
            this.DataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.OrderIDDataGridTextBoxColumn,
            this.ProductIDDataGridTextBoxColumn,
            this.ProductNameDataGridTextBoxColumn1,
            this.UnitPriceDataGridTextBoxColumn,
            this.QuantityDataGridTextBoxColumn,
            this.DiscountDataGridTextBoxColumn,
            this.ItemTotalDataGridTextBoxColumn});
            this.DataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.DataGridTableStyle.MappingName = "OrderDetails";
            // 
            // OrderIDDataGridTextBoxColumn
            // 
            this.OrderIDDataGridTextBoxColumn.Format = "";
            this.OrderIDDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.OrderIDDataGridTextBoxColumn, "OrderIDDataGridTextBoxColumn");
            this.OrderIDDataGridTextBoxColumn.ReadOnly = true;
            // 
            // ProductIDDataGridTextBoxColumn
            // 
            this.ProductIDDataGridTextBoxColumn.Format = "";
            this.ProductIDDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.ProductIDDataGridTextBoxColumn, "ProductIDDataGridTextBoxColumn");
            this.ProductIDDataGridTextBoxColumn.ReadOnly = true;
            // 
            // ProductNameDataGridTextBoxColumn1
            // 
            this.ProductNameDataGridTextBoxColumn1.Format = "";
            this.ProductNameDataGridTextBoxColumn1.FormatInfo = null;
            resources.ApplyResources(this.ProductNameDataGridTextBoxColumn1, "ProductNameDataGridTextBoxColumn1");
            this.ProductNameDataGridTextBoxColumn1.ReadOnly = true;
            // 
            // UnitPriceDataGridTextBoxColumn
            // 
            resources.ApplyResources(this.UnitPriceDataGridTextBoxColumn, "UnitPriceDataGridTextBoxColumn");
            this.UnitPriceDataGridTextBoxColumn.Format = "C";
            this.UnitPriceDataGridTextBoxColumn.FormatInfo = null;
            // 
            // QuantityDataGridTextBoxColumn
            // 
            resources.ApplyResources(this.QuantityDataGridTextBoxColumn, "QuantityDataGridTextBoxColumn");
            this.QuantityDataGridTextBoxColumn.Format = "N0";
            this.QuantityDataGridTextBoxColumn.FormatInfo = null;
            // 
            // DiscountDataGridTextBoxColumn
            // 
            resources.ApplyResources(this.DiscountDataGridTextBoxColumn, "DiscountDataGridTextBoxColumn");
            this.DiscountDataGridTextBoxColumn.Format = "P";
            this.DiscountDataGridTextBoxColumn.FormatInfo = null;
            // 
            // ItemTotalDataGridTextBoxColumn
            // 
            resources.ApplyResources(this.ItemTotalDataGridTextBoxColumn, "ItemTotalDataGridTextBoxColumn");
            this.ItemTotalDataGridTextBoxColumn.Format = "C";
            this.ItemTotalDataGridTextBoxColumn.FormatInfo = null;
            this.ItemTotalDataGridTextBoxColumn.ReadOnly = true;
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.lblOrderID);
            this.GroupBox1.Controls.Add(this.txtOrderID);
            this.GroupBox1.Controls.Add(this.lblCustomerID);
            this.GroupBox1.Controls.Add(this.txtCustomerID);
            this.GroupBox1.Controls.Add(this.lblEmployeeID);
            this.GroupBox1.Controls.Add(this.txtEmployeeID);
            this.GroupBox1.Controls.Add(this.lblOrderDate);
            this.GroupBox1.Controls.Add(this.txtOrderDate);
            this.GroupBox1.Controls.Add(this.lblRequiredDate);
            this.GroupBox1.Controls.Add(this.txtRequiredDate);
            this.GroupBox1.Controls.Add(this.lblShippedDate);
            this.GroupBox1.Controls.Add(this.txtShippedDate);
            this.GroupBox1.Controls.Add(this.lblShipVia);
            this.GroupBox1.Controls.Add(this.txtShipVia);
            this.GroupBox1.Controls.Add(this.lblFreight);
            this.GroupBox1.Controls.Add(this.txtFreight);
            this.GroupBox1.Controls.Add(this.lblShipName);
            this.GroupBox1.Controls.Add(this.txtShipName);
            this.GroupBox1.Controls.Add(this.lblShipAddress);
            this.GroupBox1.Controls.Add(this.txtShipAddress);
            this.GroupBox1.Controls.Add(this.lblShipCity);
            this.GroupBox1.Controls.Add(this.txtShipCity);
            this.GroupBox1.Controls.Add(this.lblShipRegion);
            this.GroupBox1.Controls.Add(this.txtShipRegion);
            this.GroupBox1.Controls.Add(this.lblShipPostalCode);
            this.GroupBox1.Controls.Add(this.txtShipPostalCode);
            this.GroupBox1.Controls.Add(this.lblShipCountry);
            this.GroupBox1.Controls.Add(this.txtShipCountry);
            this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // lblOrderID
            // 
            this.lblOrderID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblOrderID, "lblOrderID");
            this.lblOrderID.Name = "lblOrderID";
            // 
            // txtOrderID
            // 
            this.txtOrderID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "OrderID", true));
            resources.ApplyResources(this.txtOrderID, "txtOrderID");
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.ReadOnly = true;
            // 
            // OrderBindingSource
            // 
            this.OrderBindingSource.DataSource = typeof(Talmerex.VisualGuard.NorthwindSample.Common.Data.SalesOrderBO);
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblCustomerID, "lblCustomerID");
            this.lblCustomerID.Name = "lblCustomerID";
            // 
            // txtCustomerID
            // 
            this.txtCustomerID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "CustomerID", true));
            resources.ApplyResources(this.txtCustomerID, "txtCustomerID");
            this.txtCustomerID.Name = "txtCustomerID";
            this.txtCustomerID.ReadOnly = true;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblEmployeeID, "lblEmployeeID");
            this.lblEmployeeID.Name = "lblEmployeeID";
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "EmployeeID", true));
            resources.ApplyResources(this.txtEmployeeID, "txtEmployeeID");
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.ReadOnly = true;
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblOrderDate, "lblOrderDate");
            this.lblOrderDate.Name = "lblOrderDate";
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "OrderDate", true));
            resources.ApplyResources(this.txtOrderDate, "txtOrderDate");
            this.txtOrderDate.Name = "txtOrderDate";
            // 
            // lblRequiredDate
            // 
            this.lblRequiredDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblRequiredDate, "lblRequiredDate");
            this.lblRequiredDate.Name = "lblRequiredDate";
            // 
            // txtRequiredDate
            // 
            this.txtRequiredDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "RequiredDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "d"));
            resources.ApplyResources(this.txtRequiredDate, "txtRequiredDate");
            this.txtRequiredDate.Name = "txtRequiredDate";
            // 
            // lblShippedDate
            // 
            this.lblShippedDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShippedDate, "lblShippedDate");
            this.lblShippedDate.Name = "lblShippedDate";
            // 
            // txtShippedDate
            // 
            this.txtShippedDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShippedDate", true));
            resources.ApplyResources(this.txtShippedDate, "txtShippedDate");
            this.txtShippedDate.Name = "txtShippedDate";
            // 
            // lblShipVia
            // 
            this.lblShipVia.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipVia, "lblShipVia");
            this.lblShipVia.Name = "lblShipVia";
            // 
            // txtShipVia
            // 
            this.txtShipVia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipVia", true));
            resources.ApplyResources(this.txtShipVia, "txtShipVia");
            this.txtShipVia.Name = "txtShipVia";
            // 
            // lblFreight
            // 
            this.lblFreight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblFreight, "lblFreight");
            this.lblFreight.Name = "lblFreight";
            // 
            // txtFreight
            // 
            this.txtFreight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "Freight", true));
            resources.ApplyResources(this.txtFreight, "txtFreight");
            this.txtFreight.Name = "txtFreight";
            // 
            // lblShipName
            // 
            this.lblShipName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipName, "lblShipName");
            this.lblShipName.Name = "lblShipName";
            // 
            // txtShipName
            // 
            this.txtShipName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipName", true));
            resources.ApplyResources(this.txtShipName, "txtShipName");
            this.txtShipName.Name = "txtShipName";
            // 
            // lblShipAddress
            // 
            this.lblShipAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipAddress, "lblShipAddress");
            this.lblShipAddress.Name = "lblShipAddress";
            // 
            // txtShipAddress
            // 
            this.txtShipAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipAddress", true));
            resources.ApplyResources(this.txtShipAddress, "txtShipAddress");
            this.txtShipAddress.Name = "txtShipAddress";
            // 
            // lblShipCity
            // 
            this.lblShipCity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipCity, "lblShipCity");
            this.lblShipCity.Name = "lblShipCity";
            // 
            // txtShipCity
            // 
            this.txtShipCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipCity", true));
            resources.ApplyResources(this.txtShipCity, "txtShipCity");
            this.txtShipCity.Name = "txtShipCity";
            // 
            // lblShipRegion
            // 
            this.lblShipRegion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipRegion, "lblShipRegion");
            this.lblShipRegion.Name = "lblShipRegion";
            // 
            // txtShipRegion
            // 
            this.txtShipRegion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipRegion", true));
            resources.ApplyResources(this.txtShipRegion, "txtShipRegion");
            this.txtShipRegion.Name = "txtShipRegion";
            // 
            // lblShipPostalCode
            // 
            this.lblShipPostalCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipPostalCode, "lblShipPostalCode");
            this.lblShipPostalCode.Name = "lblShipPostalCode";
            // 
            // txtShipPostalCode
            // 
            this.txtShipPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipPostalCode", true));
            resources.ApplyResources(this.txtShipPostalCode, "txtShipPostalCode");
            this.txtShipPostalCode.Name = "txtShipPostalCode";
            // 
            // lblShipCountry
            // 
            this.lblShipCountry.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblShipCountry, "lblShipCountry");
            this.lblShipCountry.Name = "lblShipCountry";
            // 
            // txtShipCountry
            // 
            this.txtShipCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "ShipCountry", true));
            resources.ApplyResources(this.txtShipCountry, "txtShipCountry");
            this.txtShipCountry.Name = "txtShipCountry";
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDelete.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.OrderBindingSource, "IsDeletable", true));
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.UseVisualStyleBackColor = false;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label1.Name = "Label1";
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.CausesValidation = false;
            this.txtTotal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OrderBindingSource, "OrderTotal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "C2"));
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            // 
            // cmdAddItem
            // 
            resources.ApplyResources(this.cmdAddItem, "cmdAddItem");
            this.cmdAddItem.Name = "cmdAddItem";
            this.cmdAddItem.Click += new System.EventHandler(this.cmdAddItem_Click);
            // 
            // SalesOrder
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmdAddItem);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.dgList);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.Name = "SalesOrder";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailsBindingSource)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource OrderBindingSource;
        private System.Windows.Forms.BindingSource OrderDetailsBindingSource;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label lblOrderID;
        internal System.Windows.Forms.TextBox txtOrderID;
        internal System.Windows.Forms.Label lblCustomerID;
        internal System.Windows.Forms.TextBox txtCustomerID;
        internal System.Windows.Forms.Label lblEmployeeID;
        internal System.Windows.Forms.TextBox txtEmployeeID;
        internal System.Windows.Forms.Label lblOrderDate;
        internal System.Windows.Forms.TextBox txtOrderDate;
        internal System.Windows.Forms.Label lblRequiredDate;
        internal System.Windows.Forms.TextBox txtRequiredDate;
        internal System.Windows.Forms.Label lblShippedDate;
        internal System.Windows.Forms.TextBox txtShippedDate;
        internal System.Windows.Forms.Label lblShipVia;
        internal System.Windows.Forms.TextBox txtShipVia;
        internal System.Windows.Forms.Label lblFreight;
        internal System.Windows.Forms.TextBox txtFreight;
        internal System.Windows.Forms.Label lblShipName;
        internal System.Windows.Forms.TextBox txtShipName;
        internal System.Windows.Forms.Label lblShipAddress;
        internal System.Windows.Forms.TextBox txtShipAddress;
        internal System.Windows.Forms.Label lblShipCity;
        internal System.Windows.Forms.TextBox txtShipCity;
        internal System.Windows.Forms.Label lblShipRegion;
        internal System.Windows.Forms.TextBox txtShipRegion;
        internal System.Windows.Forms.Label lblShipPostalCode;
        internal System.Windows.Forms.TextBox txtShipPostalCode;
        internal System.Windows.Forms.Label lblShipCountry;
        internal System.Windows.Forms.TextBox txtShipCountry;
        internal System.Windows.Forms.DataGridTableStyle DataGridTableStyle;
        internal System.Windows.Forms.DataGridTextBoxColumn OrderIDDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn ProductIDDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn UnitPriceDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn QuantityDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn ProductNameDataGridTextBoxColumn1;
        internal System.Windows.Forms.DataGridTextBoxColumn DiscountDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn ItemTotalDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGrid dgList;
        internal System.Windows.Forms.Button cmdDelete;
        internal System.Windows.Forms.Button cmdSave;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtTotal;
        internal System.Windows.Forms.Button cmdAddItem;
    }
}
