/*
 * Lists the profile attributes of roles or groups in a DevExpress grid, grouped by GroupName, and
 * lets the user add, edit, delete and reorder them through an operations object that also decides
 * permissions. SetRuntimeAndCreateFactory has to run first: it creates Operations, which every
 * later method reads without a null check. RefreshProfileAttributes then loads the rows, and it
 * runs again after each change that succeeds. Mouse handling works in two steps: MouseMove stores
 * the hovered row cell in downHitInfo and sets the hand cursor, and MouseDown acts on that stored
 * cell. The tooltip handler reuses its last result while the pointer stays in one cell.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    public partial class ucViewProfileAttributes : UserControl
    {
        #region Internal Properties
        /// <summary>
        /// Chooses the role or group branch in the captions, the dialogs and the operations
        /// factory; the factory reads it only inside SetRuntimeAndCreateFactory.
        /// </summary>
        internal VGEntityProfileAttributeType EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }
        /// <summary>
        /// Passed unchanged to the operations factory and to the add/edit dialogs; it is set only
        /// by SetRuntimeAndCreateFactory.
        /// </summary>
        internal VGSecurityRuntime Runtime { get; private set; }
        /// <summary>
        /// Becomes true only at the end of SetRuntimeAndCreateFactory, so a true value means
        /// Operations and the hand-cursor list are both ready.
        /// </summary>
        internal bool IsFactoryAndRuntime_Initialized;
        #endregion

        #region Private Fields & Properties

        private bool FileRepositoryFlagAlreadySet;
        private VGEntityProfileAttributeType _entityType;
        /// <summary>
        /// Supplies the permission flags and the data calls; it stays null until
        /// SetRuntimeAndCreateFactory runs.
        /// </summary>
        private VGICommonAttributeOperationsUI Operations;

        /// <summary>
        /// These must equal the FieldName values that the designer gives the up, down, delete and
        /// edit columns, because clicks and tooltips are routed by comparing a column's FieldName
        /// with them.
        /// </summary>
        private readonly string ImageUpColumn = "ImgUp";
        private readonly string ImageDownColumn = "ImgDown";
        private readonly string ImageDeleteColumn = "ImgDelete";
        private readonly string ImageEditColumn = "ImgEdit";

        /// <summary>
        /// Written by MouseMove and read by MouseDown; it stays null unless the last move was over
        /// a row with a non-negative handle and no modifier key was held.
        /// </summary>
        private GridHitInfo downHitInfo;
        /// <summary>
        /// FieldNames of the action columns the current user may use; it drives the hand cursor and
        /// the tooltip branch.
        /// </summary>
        private List<string> lstHandCursorColumns = new List<string>();
        /// <summary>
        /// Guard for PrepareListForHandCursorColumns; callers set it to false to force the list to
        /// be rebuilt.
        /// </summary>
        private bool IsHandCursorColsFilled;
        #endregion

        #region Control Constructor
        public ucViewProfileAttributes()
        {
            InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdProfileAttibutes);
            // Image indexes 10 and 9 point into imageList1, whose entries are set in the designer;
            // only the edit button gets a caption.
            CommonUIHelperFunctions.CreateGridColumnButton(ResourceFiles.ProfileAttributeResource.EditAttribute, imageList1, 10, grdcolEdit, string.Empty);
            CommonUIHelperFunctions.CreateGridColumnButton(string.Empty, imageList1, 9, grdcolDelete, string.Empty);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Binds the control to one entity type and runtime, applies captions and permission
        /// states, and builds the hand-cursor list. It loads no rows; RefreshProfileAttributes does
        /// that.
        /// </summary>
        internal void SetRuntimeAndCreateFactory(VGEntityProfileAttributeType entityType, VGSecurityRuntime runtime)
        {
            Runtime = runtime;
            EntityType = entityType;

            //Invoke Factory Method
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit deleteButton = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)grdcolDelete.ColumnEdit;
            // A direct cast of a null ColumnEdit gives null, which the checks below handle; a
            // ColumnEdit of any other editor type would throw here instead.
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit editButton = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)grdcolEdit.ColumnEdit;

            string delProfileCaption = string.Empty;
            string editProfileCaption = string.Empty;

            // Roles hide the search-allowed column. Any other type, Group included, takes the
            // group captions.
            if (EntityType == VGEntityProfileAttributeType.Role)
            {
                grdcolIsSearchAllowed.Visible = false;
                delProfileCaption = ResourceFiles.ProfileAttributeResource.DeleteRoleProfileAttributeCaption;
                editProfileCaption = ResourceFiles.ProfileAttributeResource.EditRoleProfileAttribute;
            }
            else
            {
                editProfileCaption = ResourceFiles.ProfileAttributeResource.EditGroupProfileAttribute;
                delProfileCaption = ResourceFiles.ProfileAttributeResource.DeleteGroupProfileAttributeCaption;
            }

            if (deleteButton != null)
                deleteButton.Buttons[0].ToolTip = delProfileCaption;

            if (editButton != null)
                editButton.Buttons[0].ToolTip = editProfileCaption;

            // Built after Runtime and EntityType are stored because it depends on both, and the
            // two calls below read its permissions.
            Operations = VGAttributeOperationsFactory.CreateFactory(Runtime, EntityType);

            EnableDisableProfileAttributeButtons();

            // Cleared first so the list is rebuilt for the new Operations, even if an earlier call
            // had already filled it.
            IsHandCursorColsFilled = false;
            PrepareListForHandCursorColumns();

            IsFactoryAndRuntime_Initialized = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Method to enable/disable add/refresh button depends upon permission
        /// </summary>
        private void EnableDisableProfileAttributeButtons()
        {
            // Add follows create permission. Refresh and the whole grid follow read-all
            // permission, so without it the grid cannot be clicked either.
            btnAddNewProfileAttribute.Enabled = Operations.CanCreateProfileAttribute;
            btnRefreshProfileAttributes.Enabled = grdProfileAttibutes.Enabled = Operations.CanReadAllProfileAttributes;
        }

        /// <summary>
        /// Change View Order of a Profile Attribute
        /// </summary>
        private void ChangeViewOrderNumber(bool IstoMoveUp, VGCommonProfileAttributeUI attribute1, VGCommonProfileAttributeUI attribute2, int rowindex, int totalattributesCount)
        {
            //if Permission is not there or attribute is null then return
            if (!Operations.CanUpdateProfileAttribute) return;
            // A null neighbour comes from a row handle that holds no attribute, for example above
            // the first row, so the click does nothing.
            if (attribute1 == null || attribute2 == null) return;
            // Two rows are taken as the same attribute when their PropertyName matches; nothing is
            // saved in that case.
            if ((attribute1.PropertyName == attribute2.PropertyName)) return; // similar attributes

            // The two attributes exchange their view orders.
            int IneitherToIncrementNorToDecrement = attribute2.ViewOrder;
            // attribute1 is always the clicked row and attribute2 its neighbour, so attribute1
            // receives the neighbour's order and the neighbour receives attribute1's.
            int inEitherTOIncrementNoToDecrement = attribute1.ViewOrder;

            // Example of moving up: the selected attribute has ViewOrder 5 and the one above has
            // 2. The selected one is saved as 2 and the other as 5. Two equal orders are set one
            // apart instead.
            if (IstoMoveUp)
            {
                // Equal orders when moving up: both at 4 makes the clicked row 3 and leaves the
                // neighbour at 4, so the clicked row now sorts first.
                if (IneitherToIncrementNorToDecrement == inEitherTOIncrementNoToDecrement)
                    IneitherToIncrementNorToDecrement--;

                Operations.UpdateProfileAttributeForViewOrder(attribute1, IneitherToIncrementNorToDecrement);
                Operations.UpdateProfileAttributeForViewOrder(attribute2, inEitherTOIncrementNoToDecrement);
            }
            else
            {
                // Equal orders when moving down: both at 4 makes the clicked row 5 and leaves the
                // neighbour at 4, so the clicked row now sorts after it.
                if (IneitherToIncrementNorToDecrement == inEitherTOIncrementNoToDecrement)
                    IneitherToIncrementNorToDecrement++;

                Operations.UpdateProfileAttributeForViewOrder(attribute1, IneitherToIncrementNorToDecrement);
                Operations.UpdateProfileAttributeForViewOrder(attribute2, inEitherTOIncrementNoToDecrement);
            }

            // Reloading sorts the rows by their new ViewOrder, which moves them on screen.
            RefreshProfileAttributes();
        }

        /// <summary>
        /// Method to Delete Profile Attribute
        /// </summary>
        private void DeleteProfileAttribute(VGCommonProfileAttributeUI attribute)
        {
            try
            {
                //if Permission is not there then return
                if (!Operations.CanDeleteProfileAttribute) return;

                string deleteMessage = string.Empty;
                string deleteCaption = string.Empty;


                // An entity type that is neither Group nor Role leaves the message and caption
                // empty, but both confirmations are still shown.
                if (EntityType == VGEntityProfileAttributeType.Group)
                {
                    deleteMessage = ResourceFiles.ProfileAttributeResource.DeleteGroupProfileAttributeConfirmation;
                    deleteCaption = ResourceFiles.ProfileAttributeResource.DeleteGroupProfileAttributeCaption;
                }
                else if (EntityType == VGEntityProfileAttributeType.Role)
                {
                    deleteMessage = ResourceFiles.ProfileAttributeResource.DeleteRoleProfileAttributeConfirmation;
                    deleteCaption = ResourceFiles.ProfileAttributeResource.DeleteRoleProfileAttributeCaption;
                }

                // The delete needs two confirmations: Yes in this box, then OK in the
                // name-confirmation form. Cancelling either leaves the data unchanged.
                DialogResult dlgResult = MessageBox.Show(this, deleteMessage, deleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if ((dlgResult == DialogResult.Yes))
                {
                    using (DeleteNodeConfirmationForm frm = new DeleteNodeConfirmationForm(attribute.DisplayName))
                    {
                        frm.Text = deleteCaption;
                        DialogResult dlgConfirmationResult = frm.ShowDialog();
                        if (dlgConfirmationResult == DialogResult.OK)
                        {
                            Operations.DeleteProfileAttribute(attribute);
                            RefreshProfileAttributes();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The stack trace becomes the message text here, while the mouse handlers show
                // ex.Message.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.StackTrace }.ShowDialog();
            }
        }

        /// <summary>
        /// Method to Edit Profile Attribute
        /// </summary>
        private void EditProfileAttribute(VGCommonProfileAttributeUI attribute)
        {
            //if Permission is not there then return
            if (!Operations.CanUpdateProfileAttribute) return;

            var dlgResult = DialogResult.None;
            // The categories come from the rows that are currently bound, so they include only
            // what the last refresh loaded.
            GetProfileAttributeCategories();
            //call the edit form here 
            if (EntityType == VGEntityProfileAttributeType.Role)
            {
                Roles.frmAddEditRoleProfileAttribute frm = new Roles.frmAddEditRoleProfileAttribute(Runtime, GetProfileAttributeCategories(), attribute.objVGProfileAttribute);
                dlgResult = frm.ShowDialog();

            }
            else if (EntityType == VGEntityProfileAttributeType.Group)
            {
                Group.frmAddEditGroupProfileAttribute fm = new Group.frmAddEditGroupProfileAttribute(Runtime, GetProfileAttributeCategories(), attribute.objVGProfileAttribute);
                dlgResult = fm.ShowDialog();
            }

            // Rows are reloaded only when the dialog returns OK; focus goes back to the grid in
            // both cases.
            if (dlgResult == DialogResult.OK)
            {
                RefreshProfileAttributes();
            }
            grdProfileAttibutes.Select();
        }

        /// <summary>
        /// Get existing Category Names for ComboBox
        /// </summary>
        private List<string> GetProfileAttributeCategories()
        {
            // This assumes the grid is bound to a List<VGCommonProfileAttributeUI>, as
            // RefreshProfileAttributes sets it. Any other source, or a null one, makes the cast
            // give null and no categories are returned.
            var catNames = this.grdProfileAttibutes.DataSource as List<VGCommonProfileAttributeUI>;
            // Without read permission RefreshProfileAttributes binds null, so the dialogs then
            // receive an empty category list.
            if (catNames == null) return new List<string>();

            // Example: group names "B", null, "A", "B" give the groups null, "A", "B" in that
            // order; the null key is skipped below, so the result is "A", "B".
            var category = catNames
                  .GroupBy(x => x.GroupName)
                  .OrderBy(X => X.Key);

            List<string> categoryCollection = new List<string>();

            foreach (var cat in category)
            {
                if (!string.IsNullOrEmpty(cat.Key))
                    categoryCollection.Add(cat.Key);
            }
            return categoryCollection;
        }

        /// <summary>
        /// Prep(ed) List<FieldName> which shows hand cursor to edit/rerorder Profile Attributes
        /// Such feature overrides extra code for hand cursor and something like GridView.CalcEditorBounds()
        /// </summary>
        private void PrepareListForHandCursorColumns()
        {
            // While the flag is set the list keeps its first contents even if permissions change,
            // so both callers clear it before calling.
            if (IsHandCursorColsFilled) return;

            lstHandCursorColumns.Clear();

            // Example: with update permission and no delete permission the list holds the edit, up
            // and down fields, and the delete column keeps the default cursor.
            if (Operations.CanDeleteProfileAttribute)
                lstHandCursorColumns.Add(this.ImageDeleteColumn);

            if (Operations.CanUpdateProfileAttribute)
            {
                lstHandCursorColumns.Add(this.ImageEditColumn);
                lstHandCursorColumns.Add(this.ImageUpColumn);
                lstHandCursorColumns.Add(this.ImageDownColumn);
            }

            // Set last, so an exception thrown by a permission getter leaves the flag false and
            // the next call tries again.
            IsHandCursorColsFilled = true;

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Method to Refresh Profile Attributes
        /// </summary>
        public void RefreshProfileAttributes()
        {
            // Permissions and the hand-cursor list are evaluated again on every refresh, so the
            // buttons and cursors follow the current rights.
            using (new WaitCursor())
            {
                EnableDisableProfileAttributeButtons();

                IsHandCursorColsFilled = false;
                PrepareListForHandCursorColumns();

                // Without read permission the grid is emptied instead of keeping old rows; the
                // grid itself was already disabled by EnableDisableProfileAttributeButtons.
                if (!Operations.CanReadAllProfileAttributes)
                {
                    grdProfileAttibutes.DataSource = null;
                    return;
                }


                // ToList keeps the bound source a List of VGCommonProfileAttributeUI, the type
                // GetProfileAttributeCategories casts to; the rows are ordered by ascending
                // ViewOrder before binding.
                var profileAttributes = Operations.GetAllProfileAttributes();
                //set order for Profile attribute
                grdProfileAttibutes.DataSource = profileAttributes.OrderBy(x => x.ViewOrder).ToList();
            }
        }

        private void btnAddNewProfileAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    var dlgResult = DialogResult.None;
                    // The dialog gets the runtime and the current categories but no attribute,
                    // unlike the edit path, which also passes the attribute being edited.
                    if (EntityType == VGEntityProfileAttributeType.Role)
                    {
                        Roles.frmAddEditRoleProfileAttribute frm = new Roles.frmAddEditRoleProfileAttribute(Runtime, GetProfileAttributeCategories());
                        dlgResult = frm.ShowDialog();
                    }
                    else if (EntityType == VGEntityProfileAttributeType.Group)
                    {
                        Group.frmAddEditGroupProfileAttribute grp = new Group.frmAddEditGroupProfileAttribute(Runtime, GetProfileAttributeCategories());
                        dlgResult = grp.ShowDialog();
                    }

                    // The rows are reloaded only on OK; any other result keeps the bound list
                    // unchanged.
                    if (dlgResult == DialogResult.OK)
                    {
                        RefreshProfileAttributes();
                    }
                    grdProfileAttibutes.Select();
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.StackTrace }.ShowDialog();
            }
        }

        private void btnRefreshProfileAttributes_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Any exception from Operations during the reload reaches the catch below and
                    // is shown in a dialog.
                    RefreshProfileAttributes();
                    grdProfileAttibutes.Select();
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.StackTrace }.ShowDialog();
            }
        }

        private void grdViewProfileAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The click goes to the cell found by the last MouseMove, not to the click point.
                // With a modifier key held, MouseMove cleared downHitInfo, so the click does
                // nothing.
                if (downHitInfo != null)
                {
                    if (downHitInfo.InRowCell)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Only a left click acts. A column that is not one of the four action
                            // fields is ignored, and each action checks its own permission again
                            // before doing anything.
                            var attribute = grdViewProfileAttributes.GetRow(downHitInfo.RowHandle) as VGCommonProfileAttributeUI;

                            // check the column and take action
                            if (downHitInfo.Column.FieldName == ImageEditColumn)
                            {
                                // edit selected
                                EditProfileAttribute(attribute);
                            }
                            else if (downHitInfo.Column.FieldName == ImageDeleteColumn)
                            {
                                // delete selected
                                DeleteProfileAttribute(attribute);
                            }
                            else if (downHitInfo.Column.FieldName == ImageUpColumn)
                            {
                                //get the selected attribute 
                                var selectedAttribute = attribute;
                                //get the attribute for previous record
                                var prevAttribute = grdViewProfileAttributes.GetRow(downHitInfo.RowHandle - 1) as VGCommonProfileAttributeUI;
                                //total records
                                ChangeViewOrderNumber(true, selectedAttribute, prevAttribute, downHitInfo.RowHandle, grdViewProfileAttributes.RowCount);
                            }
                            else if (downHitInfo.Column.FieldName == ImageDownColumn)
                            {
                                //get the selected attribute 
                                var selecteAttribute = attribute;
                                //get the attribute for next record
                                var nextAttribute = grdViewProfileAttributes.GetRow(downHitInfo.RowHandle + 1) as VGCommonProfileAttributeUI;
                                //total records
                                ChangeViewOrderNumber(false, selecteAttribute, nextAttribute, downHitInfo.RowHandle, grdViewProfileAttributes.RowCount);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void grdViewProfileAttributes_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                downHitInfo = null;

                // Returning here also skips the cursor update, so the cursor keeps whatever shape
                // it had before.
                if (Control.ModifierKeys != Keys.None) return;

                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

                // Negative handles, such as those of group rows, are never stored, so clicks on
                // them cannot trigger an action.
                if (hitInfo.RowHandle >= 0)
                    downHitInfo = hitInfo;

                if (hitInfo.RowHandle >= 0)
                {
                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        // The hand cursor shows only on columns the user is permitted to use. A
                        // row hit outside a cell, such as the row indicator, leaves the cursor
                        // unchanged.
                        if (lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                            grdProfileAttibutes.Cursor = Cursors.Hand;
                        else
                            grdProfileAttibutes.Cursor = Cursors.Default;
                    }
                }
                else
                    grdProfileAttibutes.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void grdViewProfileAttributes_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == grdColDataType)
            {
                var gView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

                var image = ImageResource.information_frame;
                // The 16x16 image sits one pixel inside the cell, and the text starts 20 pixels in
                // so it does not overlap the image.
                e.Graphics.DrawImage(image, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, 16, 16));
                //text
                e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height));
                // Handled stops the grid's default drawing, which would otherwise paint the text
                // over the image.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cache for the tooltip handler: when the pointer stays in the same row and column,
        /// lastInfo is returned without building it again.
        /// </summary>
        DevExpress.Utils.ToolTipControlInfo lastInfo = null;
        DevExpress.XtraGrid.Columns.GridColumn lastColumn = null;
        int lastRowHandle = -1;
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                // Runs only when no tooltip has been chosen yet and the pointer is over this grid;
                // in other cases e.Info is left as it is.
                if (e.Info == null && e.SelectedControl == this.grdProfileAttibutes)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = (grdProfileAttibutes.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView);
                    GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                    string toolTipText = string.Empty;

                    if (info.InRowCell)
                    {
                        // A new cell rebuilds the text. For the same cell, the cached info is
                        // assigned below even if the rows have been reloaded since.
                        if (lastRowHandle != info.RowHandle || lastColumn != info.Column)
                        {
                            lastColumn = info.Column;
                            lastRowHandle = info.RowHandle;

                            // Action columns the user may use get a tooltip only for up and down,
                            // so edit and delete get empty text. Without update permission the
                            // up/down fields drop out of the list and take the description branch.
                            if (lstHandCursorColumns.Contains(lastColumn.FieldName))
                            {
                                if (lastColumn.FieldName == ImageDownColumn)
                                    toolTipText = ResourceFiles.ProfileAttributeResource.MoveDownAttributeToolTip;
                                else if (lastColumn.FieldName == ImageUpColumn)
                                    toolTipText = ResourceFiles.ProfileAttributeResource.MoveUpAttributeToolTip;
                            }
                            else
                            {
                                // The data type column shows the definition's description and
                                // every other column the attribute's own; a row that is not an
                                // attribute leaves the text empty.
                                var attribute = grdViewProfileAttributes.GetRow(info.RowHandle) as VGCommonProfileAttributeUI;
                                if (attribute != null)
                                {
                                    if (info.Column == this.grdColDataType)
                                        toolTipText = attribute.objVGProfileAttribute.ProfileAttributeDefinition.AttributeDefinitionDescription;
                                    else
                                        toolTipText = attribute.objVGProfileAttribute.Description;
                                }
                            }

                            // The cell object tied to the row handle and column lets the
                            // controller see when the pointer has moved to another cell.
                            lastInfo = new DevExpress.Utils.ToolTipControlInfo(
                                new DevExpress.XtraGrid.GridToolTipInfo(view, new DevExpress.XtraGrid.Views.Base.CellToolTipInfo(info.RowHandle, info.Column, "Text")), toolTipText
                                , DevExpress.Utils.ToolTipIconType.Information);
                        }
                        // Any exception inside the try is caught and ignored, so e.Info stays
                        // unset and no tooltip is shown.
                        e.Info = lastInfo;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
