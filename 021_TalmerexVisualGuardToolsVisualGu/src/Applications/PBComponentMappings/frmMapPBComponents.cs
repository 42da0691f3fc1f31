/*
 * Edits a grid of DataWindow components (rows) against tables (columns), where each cell holds
 * CRUD-style permission letters, all kept in the DataTable dt. The constructor runs in a fixed
 * order: it binds the permission list to the checked-combo editor, builds the two fixed columns,
 * adds one row per DataWindow, then adds the stored table columns and fills their cells.
 * SaveMappings reads dt back, turns each non-empty cell into one letter string per component and
 * table, and hands the result to the runtime. The add and remove buttons keep dt's columns, the
 * grid columns and _lstDynamicTables in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;
using Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure;
using Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    internal partial class frmMapPBComponents : Form
    {
        /// <summary>
        /// Backing table for the grid; Name is its primary key so LoadMappings can find rows by
        /// component name, and every other column is a table name whose cells hold separator-joined
        /// permission letters.
        /// </summary>
        DataTable dt;
        private ApplicationNode _applicationNode;
        private VGSecurityRuntime _runtime;


        public frmMapPBComponents(ApplicationNode applicationNode)
        {
            InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdMappings);
            
            _applicationNode = applicationNode;
            _runtime = _applicationNode.Repository.Runtime;
            
            // Order matters: the items must exist before they are bound, rows must exist before
            // LoadMappings runs because it only fills rows it can find, and a mapping for a
            // component with no row is dropped.
            FillDataWindowPermissionCrudItems();
            SetRepositoryItemDatasource();
            InitializeTable();
            LoadDataWindows();
            LoadMappings();
        }

        private void FillDataWindowPermissionCrudItems()
        {
            // Id is the value member, so a cell's value is made from these five letters only.
            _lstDataWindowPermissionItems.Add(new DataWindowPermissionItem { Name = "C", Id = "C" });
            _lstDataWindowPermissionItems.Add(new DataWindowPermissionItem { Name = "R", Id = "R" });
            _lstDataWindowPermissionItems.Add(new DataWindowPermissionItem { Name = "U", Id = "U" });
            _lstDataWindowPermissionItems.Add(new DataWindowPermissionItem { Name = "D", Id = "D" });
            _lstDataWindowPermissionItems.Add(new DataWindowPermissionItem { Name = "X", Id = "X" });
        }

        private void SetRepositoryItemDatasource()
        {
            // The editor's separator is the same SEPARATOR that SaveMappings splits on and
            // LoadMappings joins with, so text written by either path can be read by the other.
            _repoItemPermissions.SeparatorChar = SEPARATOR;
            _repoItemPermissions.DataSource = _lstDataWindowPermissionItems;
            _repoItemPermissions.DisplayMember = "Name";
            _repoItemPermissions.ValueMember = "Id";
        }

        private void SaveMappings()
        {

            try
            {
                using (new WaitCursor())
                {
                    VGPBPSDBItemsToComponentsMappings mappings = new VGPBPSDBItemsToComponentsMappings(_applicationNode.objVGApplication);

                    // Every column except Name and Description counts as a table; a table with no
                    // filled cells still produces an empty mapping at SetComponentMapping.
                    foreach (var col in dt.Columns)
                    {
                        if (col.ToString() == COL_ComponentName || col.ToString() == COL_ComponentDesc)
                            continue;

                        string tableName = col.ToString();
                        VGPBPSDBItemToComponentsMapping vgPBPSDBItemToComponentsMapping = new VGPBPSDBItemToComponentsMapping(tableName);
                        foreach (DataRow row in dt.Rows)
                        {
                            string componentName = Convert.ToString(row[COL_ComponentName]);
                            string value = Convert.ToString(row[tableName]);
                            // An empty cell gives the component no entry for this table.
                            if (!string.IsNullOrEmpty(value))
                            {
                                // RemoveEmptyEntries drops the empty pieces between repeated
                                // separators; for example "C  R" (two spaces, as LoadMappings
                                // writes it) splits into C and R and becomes "CR".
                                string[] strArr = value.Split(new[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                                var strPermissionID = new StringBuilder();
                                foreach (var perm in strArr)
                                {
                                    string permissionID = perm.Trim();
                                    strPermissionID.Append(permissionID);
                                }

                                // A new object is made per component per table, and all its
                                // letters go in as one concatenated string.
                                VGPBPSDBItemToPBCRUD VGPBPSDBItemToPBCRUD = new VGPBPSDBItemToPBCRUD(componentName);

                                VGPBPSDBItemToPBCRUD.AddCRUDItem(strPermissionID.ToString());
                                vgPBPSDBItemToComponentsMapping.SetCRUDXItem(VGPBPSDBItemToPBCRUD);
                            }
                        }
                        mappings.SetComponentMapping(vgPBPSDBItemToComponentsMapping);
                    }
                    // Storage is written only after every column has been processed, so an
                    // exception anywhere in the loop saves nothing.
                    _runtime.PowerBuilder.SaveDBItemsToComponentsMappings(mappings);
                    _applicationNode.ResetComponentsMapping();
                }
            }
            catch (Exception innerEx)
            {
                // The error is shown, not rethrown, so btnSave_Click closes the form either way.
                new UnhandledExceptionForm(innerEx, true) { MessageText = innerEx.Message }.ShowDialog();
            }
        }

        private void LoadMappings()
        {
            VGPBPSDBItemsToComponentsMappings p = _applicationNode.PBComponentMappings;
            if (p != null)
            {
                foreach (VGPBPSDBItemToComponentsMapping itemMapping in p.ComponentMappings)
                {
                    // Tables found in the stored mappings get a column even if none was added by
                    // hand in this session.
                    if (!dt.Columns.Contains(itemMapping.Name))
                        AddNewItemAsColumn(itemMapping.Name);

                    foreach (VGPBPSDBItemToPBCRUD itemCrud in itemMapping.CRUDItems)
                    {
                        // Find works because Name is the primary key; components missing from the
                        // target structure return null and are skipped.
                        DataRow row1 = dt.Rows.Find(itemCrud.ComponentName);

                        if (row1 != null)
                        {
                            StringBuilder perms = new StringBuilder();
                            int index = 0;
                            foreach (string perm in itemCrud.CRUDItem)
                            {
                                perms.Append(perm);

                                index++;

                                // The separator is written twice between letters and not after the
                                // last one, so ["C","R","U"] becomes "C  R  U".
                                if (index != itemCrud.CRUDItem.Count)
                                {
                                    perms.Append(SEPARATOR);
                                    perms.Append(SEPARATOR);
                                }
                            }

                            row1[itemMapping.Name] = perms.ToString();
                        }
                    }
                }
            }

            // Also called by the Refresh button; it overwrites only cells that have a stored
            // mapping and leaves columns and other edits as they are.
            RefreshGrid();
        }

        private void InitializeTable()
        {
            dt = new DataTable();
            dt.Columns.Add(COL_ComponentName);
            dt.Columns.Add(COL_ComponentDesc);
            // With this key, a second row with the same name would throw, which is why
            // LoadDataWindows skips repeated names.
            dt.PrimaryKey = new[] {dt.Columns[COL_ComponentName]};

            CreateGridColumn(grdMappings, COL_ComponentName, false);
            CreateGridColumn(grdMappings, COL_ComponentDesc, false);
        }

        /// <summary>
        /// Table columns get the permissions editor; the fixed columns are read-only. Caption,
        /// FieldName and Name all equal columnName, and RemoveColumn relies on that by matching on
        /// FieldName.
        /// </summary>
        private GridColumn CreateGridColumn(GridControl gridcontrol, string columnName, bool isTable)
        {
            GridView gridView = (GridView)gridcontrol.DefaultView;
            GridColumn gridColumn = new GridColumn();
            gridColumn.Caption = columnName;
            gridColumn.FieldName = columnName;
            gridColumn.Name = columnName;
            gridColumn.Visible = true;

            if (isTable)
                gridColumn.ColumnEdit = _repoItemPermissions;
            else
                gridColumn.OptionsColumn.AllowEdit = false;

            gridView.Columns.Add(gridColumn);
            return gridColumn;
        }

        private void LoadDataWindows()
        { 

            VGPBTargetStructure targetStructures = _applicationNode.PBTargetStructure;

            // Without a target structure the table has no rows, so LoadMappings fills no cells.
            if (targetStructures == null)
                return;

            List<string> lstName = new List<string>();

            // Components are sorted by name, and only the first of each name is added because of
            // the primary key on Name.
            foreach (VGPBComponentStructure item in targetStructures.GetAllComponents(VGPBTypeReader.DataWindow).ToList().OrderBy(x => x.Name))
            {
                if (lstName.Contains(item.Name))
                    continue;

                lstName.Add(item.Name);
                DataRow newRow = dt.NewRow();
                newRow[COL_ComponentName] = item.Name;
                newRow[COL_ComponentDesc] = item.Description;
                dt.Rows.Add(newRow);
            }
        }

        private void AddNewItemAsColumn(string tableName)
        {
            // The guard makes repeated calls harmless; the name is also recorded in
            // _lstDynamicTables, which is the list the add and remove dialogs receive.
            if (dt.Columns.Contains(tableName)) return;
            CreateGridColumn(grdMappings, tableName, true);
            dt.Columns.Add(tableName,typeof(string));
            _lstDynamicTables.Add(tableName);
        }

        /// <summary>
        /// Removes the name from dt, from the tracking list and from every grid column bound to it;
        /// stored data changes only on Save, because SaveMappings rebuilds from dt's current
        /// columns.
        /// </summary>
        private void RemoveColumn(string itemName)
        {
            if (dt.Columns.Contains(itemName))
                dt.Columns.Remove(itemName);       
            if (_lstDynamicTables.Contains(itemName))
                _lstDynamicTables.Remove(itemName);

            // Matches are gathered first because removing from Columns while enumerating it would
            // break the loop.
            List<GridColumn> oColumns = new List<GridColumn>();
            foreach (GridColumn col in grdviewMappings.Columns)
            {
                if (col.FieldName == itemName)
                    oColumns.Add(col);
            }

            foreach (GridColumn removedCol in oColumns)
            {
                grdviewMappings.Columns.Remove(removedCol);
            }
        }

        private void RefreshGrid()
        {
            // Rebinding the same table makes newly added or removed columns show in the grid.
            grdMappings.DataSource = dt;
        }

        private void btnAddNewTable_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    frmNewTable frm = new frmNewTable(_lstDynamicTables);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        AddNewItemAsColumn(frm.TableName);
                        RefreshGrid();   
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                form.ShowDialog();
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveMappings();
            // The form closes even if SaveMappings reported an error.
            this.Close();
        }

        private void gridViewMappings_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
           
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            LoadMappings();
        }

        private void btnRemoveTable_Click(object sender, System.EventArgs e)
        {
            using (new WaitCursor())
            {
                frmRemoveTables frmRemove = new frmRemoveTables(_lstDynamicTables);

                if (frmRemove.ShowDialog() == DialogResult.OK)
                {
                    // Each chosen name is removed from both the data and the grid before a single
                    // rebind.
                    foreach (var itemName in frmRemove.lstRemovedItems)
                    {
                        RemoveColumn(itemName);
                    }

                    RefreshGrid();
                }
            }
        }
    }
}
