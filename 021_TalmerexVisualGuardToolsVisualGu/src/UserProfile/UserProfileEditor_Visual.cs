/*
 * Drives the profile attribute editor: it loads the repository's profile attributes into the upper
 * grid, and the module attribute mappings of the focused attribute into the lower grid, as far as
 * the rights reported by the runtime's Administration allow. The constructor and Refresh check the
 * right to read all modules first and, when it is missing, collapse the mapping row and return
 * before RefreshProfileAttributes runs. Grid clicks work in two steps: MouseMove records the
 * hovered data row in downHitInfo and sets the hand cursor, then MouseDown acts on that recorded
 * cell to edit, delete or reorder an attribute. Focusing a row stores SelectedProfileAttributeUI,
 * which the mapping button and FillMappedAttributesGrid then use. Each change goes through the
 * runtime's Profile and is followed by a reload of the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    partial class UserProfileEditor : VGEditor
    {
        #region Fields

        /// <summary>
        /// Runtime taken from the repository; the permission checks and the profile and module
        /// reads and writes of this class go through it.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Field names of the grid columns that react to a click under the current user's rights.
        /// MouseMove uses it to pick the hand cursor, and the tooltip handler uses it to pick which
        /// cells get text. It is filled by PrepareListForHandCursorColumns.
        /// </summary>
        private List<string> lstHandCursorColumns = new List<string>();
        private RepositoryNode _repository;

        /// <summary>
        /// Hit data of the last data row under the mouse. MouseMove writes it and MouseDown reads
        /// it, so a click acts on the cell found at the last move rather than at the click point.
        /// It is null when the mouse is off a data row or a modifier key is held, and MouseDown
        /// then does nothing.
        /// </summary>
        GridHitInfo downHitInfo;
        /// <summary>
        /// Row handle of the cell whose tooltip info is cached in lastInfo. It starts at -1, so the
        /// first data cell hovered builds new info.
        /// </summary>
        private int lastRowHandle = -1;

        #endregion

        /// <summary>
        /// Set once PrepareListForHandCursorColumns has filled the list.
        /// EnableDisableProfileAttributeButtons clears it so that the list is rebuilt from the
        /// current rights.
        /// </summary>
        bool IsHandCursorColsFilled = false;
        
        /// <summary>
        /// Builds the controls, puts image buttons from imageList (positions 11 and 10) into the
        /// Edit and Delete columns, sets the header text and the button states, and then loads the
        /// attribute list. The repository must not be null, because its Runtime is read at once.
        /// </summary>
        public UserProfileEditor(RepositoryNode repository)
        {
            _repository = repository;
            _runtime = repository.Runtime;

            InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdUserProfileAttibutes);
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdMapping);
            CommonUIHelperFunctions.CreateGridColumnButton(ProfileAttributeResource.EditAttribute, imageList, 11, grdcolEdit, ProfileAttributeResource.EditUserProfileAttribute);
            CommonUIHelperFunctions.CreateGridColumnButton(string.Empty, imageList, 10, grdcolDelete, ProfileAttributeResource.DeleteUserProfileAttribute);

            _header.Title = UserResources.UserProfileAttributesTitle;
            _header.Description = UserResources.UserProfileAttributesDesc;

            // Enable/Disable Profile Attribute Buttons depending of the authorizations
            EnableDisableProfileAttributeButtons();

            // The multi-profile column is shown only when the repository allows several user
            // profiles.
            grdcolIsMultiProfileAllowed.Visible = repository.IsAllowedMultiUserProfile;
            // Without the right to read all modules, the mapping grid is emptied and its table row
            // is shrunk to zero height. The constructor then returns before
            // RefreshProfileAttributes, so the attribute grid gets no data here.
            if(!_runtime.Administration.CanReadAllModules())
            {
                grdMapping.DataSource = null;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                return;
            }
            
            // Refresh List of Attributes
            RefreshProfileAttributes();
        }

        /// <summary>
        /// Refreshes the editor when the repository has been changed or reloaded.
        /// </summary>
        public override void Refresh()
        {
            // Repeats the end of the constructor so that a reload of the repository also updates
            // column visibility and data. Button states and the hand cursor list are not
            // recomputed here.
            grdcolIsMultiProfileAllowed.Visible = _repository.IsAllowedMultiUserProfile;
            if (!_runtime.Administration.CanReadAllModules())
            {
                grdMapping.DataSource = null;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                return;
            }

            // Refresh List of Attributes
            RefreshProfileAttributes();
        }

        /// <summary>
        /// /Add Profile Attribute Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewProfileAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Existing group names are passed so the dialog can offer them. The list is
                    // read from the grid, so it is empty when the grid has no data.
                    List<string> pAGroups = GetProfileAttributeGroups();
                    // Initialize dialog form for adding Profile Attribute
                    frmAddEditUserProfileAttribute frmAddEditProfileAttribute = new frmAddEditUserProfileAttribute(_repository, pAGroups);

                    // If dialog returned from modal call was OK then refresh the List of Profile Attributes
                    if (frmAddEditProfileAttribute.ShowDialog() == DialogResult.OK)
                    {
                        RefreshProfileAttributes();
                    }
                    // Gives focus back to the attribute grid after the dialog closes, whether or
                    // not the dialog was accepted.
                    grdUserProfileAttibutes.Select();                    
                }
            }
            catch (Exception ex)
            {
                // Display any unhanlded exception
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                // This form shows the stack trace as its message, while the grid handlers below
                // show the exception message.
                frmUnhanlded.MessageText = ex.StackTrace;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// Refresh Profile Attribute Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshProfileAttributes_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshProfileAttributes();
                grdUserProfileAttibutes.Select();
            }
            catch (Exception ex)
            {
                // Display any unhanlded exception
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                frmUnhanlded.MessageText = ex.StackTrace;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// Add Module Attribute Mapping Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMappingForProfileAtt_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // SelectedProfileAttributeUI is set only by FocusedRowChanged, so it stays
                    // null until a data row has been focused. After that it keeps the last focused
                    // attribute, even when focus moves to a group row.
                    if (SelectedProfileAttributeUI == null)
                    {
                        MessageBox.Show(SR.PleaseSelectProfileAttribute, SR.MapProfileAttribute, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Initiaze frm for Mapping Profile Attribute with Module attribute
                    frmMapProfileAtribute frmProfileMapping = new frmMapProfileAtribute(_runtime, SelectedProfileAttributeUI.objVGProfileAttribute);
                    // After an accepted mapping dialog, only the lower grid is reloaded; the
                    // attribute list is left as it is.
                    if (frmProfileMapping.ShowDialog() == DialogResult.OK)
                    {
                        FillMappedAttributesGrid(SelectedProfileAttributeUI);
                    }
                    grdUserProfileAttibutes.Select();
                }
            }
            catch (Exception ex)
            {
                // Display any unhanlded exception
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                frmUnhanlded.MessageText = ex.StackTrace;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// Get VisualGuard Profile attribute Groups
        /// </summary>
        /// <returns></returns>
        private List<string> GetProfileAttributeGroups()
        {
            // The cast relies on RefreshProfileAttributes binding a List<VGProfileAttributeUI>.
            // The DataSource is null without the read right or for a file repository, and the
            // method then returns an empty list.
            List<VGProfileAttributeUI> pAList = (List<VGProfileAttributeUI>)grdUserProfileAttibutes.DataSource;
            List<string> pAGroups = new List<string>();
            if (pAList != null && pAList.Count>0)
            {
                // Grouping yields each distinct GroupName once, ordered by name. For attributes in
                // groups "Contact", "", "Address" and "Contact", the loop below keeps "Address"
                // and "Contact".
                IEnumerable<IGrouping<string,VGProfileAttributeUI>> groups = pAList
                    .GroupBy(x => x.GroupName)
                    .OrderBy(X => X.Key);

                foreach (IGrouping<string, VGProfileAttributeUI> item in groups)
                {
                    // Attributes without a group produce a null or empty key, which is not offered
                    // as a group name.
                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        pAGroups.Add(item.Key);
                    }
                }
            }
            return pAGroups;
        }

        /// <summary>
        /// Fills the moduled mapped profileattributes.
        /// </summary>
        /// <param name="SelectedProfileAttributeUI">The selected profile attribute UI.</param>
        private void FillMappedAttributesGrid(VGProfileAttributeUI SelectedProfileAttributeUI)
        {
            using (new WaitCursor())
            {
                // The module read right is checked again here because this method runs on every
                // focus change, not only after the constructor's check.
                if (!_runtime.Administration.CanReadAllModules())
                {
                    grdMapping.DataSource = null;
                    return;
                }
                else
                {
                    // Restores the height of the mapping row, which the constructor or Refresh set
                    // to 0 when the right was missing.
                    tableLayoutPanel1.RowStyles[1].Height = 150;
                }
                // Collects at most one mapping row per binding module, because Find below returns
                // only the first mapping for the attribute.
                List<ModuleMapAttributeUI> lstModuleProfileAttribute = new List<ModuleMapAttributeUI>();

                //Get only Binding Modules which are only Readable
                foreach (VGModule module in _runtime.Modules.GetModulesByType(VGModuleType.Binding))
                {
                    // Modules whose mapping list is null or empty are skipped without reading
                    // their attributes.
                    if (module.ModuleMappedProfileAttributes != null && module.ModuleMappedProfileAttributes.Count > 0)
                    {
                        // Matches the module's mapping by the id of the selected attribute, so
                        // SelectedProfileAttributeUI must not be null here.
                        VGModuleMappedProfile moduleMappedProfileAttribute = module.ModuleMappedProfileAttributes.Find(x => x.VGProfileAttributeId == SelectedProfileAttributeUI.objVGProfileAttribute.Id);

                        //Check whether profile attribute has any mapping
                        if (moduleMappedProfileAttribute != null)
                        {
                            // The mapping stores only the module attribute's id, so the module's
                            // full attribute list is read to get its property name and display
                            // name.
                            VGIdentityModuleProfileAttribute moduleMappedAttribute = _runtime.Profile.GetAllModuleProfileAttributes(module.Name).Find(x => x.Id == moduleMappedProfileAttribute.ModuleProfileAttributeId);
                            // A mapping whose module attribute is no longer in that list adds no
                            // row.
                            if (moduleMappedAttribute!=null)
                            {
                                ModuleMapAttributeUI objModuleMappedAttribute = new ModuleMapAttributeUI(module.Name, moduleMappedAttribute.PropertyName, moduleMappedAttribute.DisplayName);
                                lstModuleProfileAttribute.Add(objModuleMappedAttribute);
                            }
                        }
                    }
                }
                // The list is bound even when empty, so an attribute without mappings shows no
                // rows.
                grdMapping.DataSource = lstModuleProfileAttribute;
            }
        }

        /// <summary>
        /// Attribute of the last focused data row; null until a data row has been focused.
        /// </summary>
        private VGProfileAttributeUI SelectedProfileAttributeUI { get; set; }

        /// <summary>
        /// Sets the three buttons and the attribute grid from the current rights. The Refresh
        /// button and the grid share the read right.
        /// </summary>
        private void EnableDisableProfileAttributeButtons()
        {
            btnAddNewProfileAttribute.Enabled = CanAddNewProfileAttribute;
            btnRefreshProfileAttributes.Enabled = grdUserProfileAttibutes.Enabled = CanReadProfileAttribute;
            btnAddMappingForProfileAtt.Enabled = CanManageMapping;

            // Loading in Column Prepare List
            IsHandCursorColsFilled = false;
            // Because the flag was just cleared, this call rebuilds the list.
            PrepareListForHandCursorColumns();
        }

        /// <summary>
        /// To load list of columns for Hand Cursor based on privilege
        /// </summary>
        void PrepareListForHandCursorColumns()
        {
            // Skips the rebuild while the cached list is still valid.
            if (IsHandCursorColsFilled)
                return;
            
            // Cleaning list
            lstHandCursorColumns.Clear();

            // Taking necessary COlumns for delete
            if (CanDeleteProfileAttribute)
                lstHandCursorColumns.Add("ImgDelete");

            // Taking necessary COlumns for update
            if (CanUpdateProfileAttribute)
            {
                // Edit, Up and Down all need the update right, because reordering writes view
                // orders through the runtime.
                lstHandCursorColumns.Add("ImgEdit");
                lstHandCursorColumns.Add("ImgUp");  // Pointing Up to Update in Order
                lstHandCursorColumns.Add("ImgDown");    // Pointing Down to Update in Order
            }

            IsHandCursorColsFilled = true;
        }

        /// <summary>
        /// Reloads the list of profile attributes.
        /// </summary>
        private void RefreshProfileAttributes()
        {
            // Check has READ authorization on Profile Attribute if Not No values will be filled
            if (!CanReadProfileAttribute)
            {
                // Without the read right the grid is unbound, which also makes
                // GetProfileAttributeGroups return no names.
                grdUserProfileAttibutes.DataSource = null;
                return;
            }
            // A file repository gets no attribute list either, and the grid is left unbound.
            if (_repository is FileRepositoryNode)
            {
                grdUserProfileAttibutes.DataSource = null;
                return;
            }

            using (new WaitCursor())
            {
                List<VGProfileAttributeUI> vgPAUIList = new List<VGProfileAttributeUI>();

                //Get list of all profile attributes
                List<VGProfileAttribute> lstPA = _runtime.Profile.GetAllProfileAttributes();
                // Both rights are read once, before the loop, rather than once per attribute.
                bool isStatusEnabled = (_runtime.Administration.CanUpdateProfileAttribute());
                bool isStatusDeleteEnabled = (_runtime.Administration.CanDeleteProfileAttribute());
                foreach (VGProfileAttribute item in lstPA)
                {                    
                    VGProfileAttributeUI UIitem = new VGProfileAttributeUI(item);
                        // Security attributes are never marked deletable or updatable, whatever
                        // the user's rights. For example, a user with both rights gets false for
                        // both flags on a Security attribute and true on any other type.
                        UIitem.CanDeleteAttribute = isStatusDeleteEnabled && item.Profile.AttributeType != ProfileAttributeType.Security;
                        UIitem.CanUpdateAttribute = isStatusEnabled && item.Profile.AttributeType != ProfileAttributeType.Security;                       
                        vgPAUIList.Add(UIitem);
                }

                // Unbinding first makes the grid drop the previous list before the new one is
                // attached.
                grdUserProfileAttibutes.DataSource = null;
                // OrderBy keeps the runtime's order for attributes with equal ViewOrder. The
                // designer settings also group the view by GroupName.
                grdUserProfileAttibutes.DataSource = vgPAUIList.OrderBy(x => x.ViewOrder).ToList();
            }
        }
       
        /// <summary>
        /// Method to change View Order number when Up or Down icons are clicked.
        /// </summary>
        /// <param name="IstoMoveUp"></param>
        /// <param name="attribute1"></param>
        /// <param name="attribute2"></param>
        /// <param name="rowindex"></param>
        /// <param name="totalattributesCount"></param>
        private void ChangeViewOrderNumber(bool IstoMoveUp, VGProfileAttributeUI attribute1, VGProfileAttributeUI attribute2, int rowindex, int totalattributesCount)
        {
            // MouseDown calls this for the Up and Down cells without checking rights, so the
            // update right is checked here.
            if (!CanUpdateProfileAttribute)
                return; 

            //if moving up and selected attribute is the first then do not process
            if (attribute1 == null || attribute2 == null)
                return;

            // If there is no previous or next attributes return
            if (attribute1.PropertyName == attribute2.PropertyName)
                return;

            // Find bothe attributes of interest
            int vgPA1NewView = attribute1.ViewOrder;
            int vgPA2NewView = attribute2.ViewOrder;
            // The two attributes trade places by exchanging their view orders. For example,
            // moving up an attribute at order 5 whose neighbour is at 2 writes 2 and 5. Gaps
            // between the orders are kept.
            if (IstoMoveUp)
            {
                // Each attribute takes the order its neighbour had.
                vgPA1NewView = attribute2.ViewOrder;
                vgPA2NewView = attribute1.ViewOrder;
                // Two equal orders, as an attribute added after a deletion can get, are set
                // one apart instead.
                if (vgPA1NewView == vgPA2NewView)
                    vgPA1NewView--;
                
                // With equal orders, both 6, attribute1 is written as 5 and its neighbour as 6, so
                // attribute1 sorts first after the reload.
                _runtime.Profile.UpdateProfileAttributeViewOrder(attribute1.objVGProfileAttribute.Id, vgPA1NewView);
                _runtime.Profile.UpdateProfileAttributeViewOrder(attribute2.objVGProfileAttribute.Id, vgPA2NewView);
            }
            else
            {
                // Moving down swaps the orders the same way. With attribute1 at 4 and its next
                // neighbour at 9, attribute1 gets 9 and the neighbour gets 4.
                vgPA1NewView = attribute2.ViewOrder;
                vgPA2NewView = attribute1.ViewOrder;
                // With equal orders, both 6, attribute1 gets 7 and the neighbour keeps 6, so
                // attribute1 sorts after it.
                if (vgPA1NewView == vgPA2NewView)
                    vgPA1NewView++;
                
                // In either branch, an exception from a write skips the reload below and is shown
                // by MouseDown's handler.
                _runtime.Profile.UpdateProfileAttributeViewOrder(attribute1.objVGProfileAttribute.Id, vgPA1NewView);
                _runtime.Profile.UpdateProfileAttributeViewOrder(attribute2.objVGProfileAttribute.Id, vgPA2NewView);
            }
            // Reloads from the runtime so that the grid shows the stored orders.
            RefreshProfileAttributes();  
        }

        /// <summary>
        /// Called from MouseDown for rows that are not Security attributes. It checks the delete
        /// right again and asks for confirmation, using this control as the owner of the message
        /// box.
        /// </summary>
        private void DeleteUserProfileAttribute(VGProfileAttributeUI attribute)
        {
            if (!CanDeleteProfileAttribute)
                return;
                        
            //ask confirmation of deletion
            if (MessageBox.Show(this, SR.DeleteProfileAttributeConfirmation, SR.DeleteProfileAttributeCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The underlying VGProfileAttribute is deleted through the runtime, and the list
                // is then reloaded.
                _runtime.Profile.DeleteProfileAttribute(attribute.objVGProfileAttribute);
                RefreshProfileAttributes();
            }
        }

        /// <summary>
        /// Opens the same dialog as the Add button, this time given the existing attribute. The
        /// list is reloaded only when the dialog is accepted.
        /// </summary>
        private void EditUserProfileAttribute(VGProfileAttributeUI attribute)
        {
            if (!CanUpdateProfileAttribute)
                return;
            // Group names are read from the grid before the dialog opens, so the list includes the
            // edited attribute's own group.
            List<string> pAGroups = GetProfileAttributeGroups();
            frmAddEditUserProfileAttribute frmAddEditProfileAttribute = new frmAddEditUserProfileAttribute(_repository, attribute.objVGProfileAttribute, pAGroups);

            // If dialog returned from modal call was OK then refresh the List of Profile Attributes
            if (frmAddEditProfileAttribute.ShowDialog() == DialogResult.OK)
            {
                RefreshProfileAttributes();
            }
        }

        /// <summary>
        /// Each right is asked of the runtime on every read and is not cached. The hand cursor
        /// list, by contrast, is rebuilt only when EnableDisableProfileAttributeButtons runs.
        /// </summary>
        private bool CanReadProfileAttribute
        {
            get
            {
                return _runtime.Administration.CanReadProfileAttribute();
            }
        }

        private bool CanUpdateProfileAttribute
        {
            get
            {
                return _runtime.Administration.CanUpdateProfileAttribute();
            }
        }

        private bool CanDeleteProfileAttribute
        {
            get
            {
                return _runtime.Administration.CanDeleteProfileAttribute();
            }
        }

        private bool CanAddNewProfileAttribute
        {
            get { return _runtime.Administration.CanCreateProfileAttribute(); }
        }

        private bool CanManageMapping
        {
            get { return _runtime.Administration.CanCreateProfileMapping(); }
        }

        /// <summary>
        /// Handles clicks on the Edit, Delete, Up and Down cells of an attribute row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewUserProfileAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // downHitInfo comes from the last MouseMove, so only a left click on a data cell,
                // made without modifier keys, goes on.
                if (downHitInfo != null && downHitInfo.InRowCell && (e.Button == MouseButtons.Left))
                {
                    // Rows are bound as VGProfileAttributeUI, so the cast gives the attribute of
                    // the hit row.
                    VGProfileAttributeUI Attribute = grdViewUserProfileAttributes.GetRow(downHitInfo.RowHandle) as VGProfileAttributeUI;
                    
                    if (downHitInfo.Column.FieldName == "ImgEdit")
                    {
                        // Security attributes cannot be edited or deleted from the grid, but the
                        // Up and Down cells below still reorder them.
                        if (Attribute.objVGProfileAttribute.AttributeType != ProfileAttributeType.Security )
                        {
                            this.EditUserProfileAttribute(Attribute);
                        }
                    }
                    else if (downHitInfo.Column.FieldName == "ImgDelete")
                    {
                        if (Attribute.objVGProfileAttribute.AttributeType != ProfileAttributeType.Security )
                        {
                            this.DeleteUserProfileAttribute(Attribute);
                        }
                    }
                    else if (downHitInfo.Column.FieldName == "ImgUp")
                    {
                        VGProfileAttributeUI objSelectedAttribute = Attribute;
                        // The neighbour is the row whose handle is one less. When that row holds
                        // no attribute, the 'as' cast gives null and ChangeViewOrderNumber returns
                        // without writing.
                        VGProfileAttributeUI objPreviousAttribute = grdViewUserProfileAttributes.GetRow(downHitInfo.RowHandle - 1) as VGProfileAttributeUI;
                        this.ChangeViewOrderNumber(true, objSelectedAttribute, objPreviousAttribute, downHitInfo.RowHandle, grdViewUserProfileAttributes.RowCount);
                    }
                    else if (downHitInfo.Column.FieldName == "ImgDown")
                    {
                        VGProfileAttributeUI objSelectedAttribute = Attribute;
                        // The neighbour is the row whose handle is one more. Past the last row, or
                        // on a row without an attribute, the cast gives null and nothing is
                        // written.
                        VGProfileAttributeUI objNextAttribute = grdViewUserProfileAttributes.GetRow(downHitInfo.RowHandle + 1) as VGProfileAttributeUI;
                        this.ChangeViewOrderNumber(false, objSelectedAttribute, objNextAttribute, downHitInfo.RowHandle, grdViewUserProfileAttributes.RowCount);
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                frmUnhanlded.MessageText = ex.Message;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// Set Cursor to Hand while Mouse needs to be Clicked on Edit, Delete, Up or Down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewUserProfileAttributes_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Cleared on every move, so MouseDown cannot reuse a hit from a row the mouse has
                // left.
                downHitInfo = null;

                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // While a modifier key is held, downHitInfo stays null, so MouseDown ignores a
                // Ctrl or Shift click and the cursor keeps its last shape.
                if (Control.ModifierKeys != Keys.None) return;
                // Only data rows are recorded; they have handles of 0 or more, while group rows
                // have negative handles.
                if (hitInfo.RowHandle >= 0)
                    downHitInfo = hitInfo;

                // When the mouse is over a data row but not in a cell, the cursor is left as it
                // was.
                if (hitInfo.RowHandle >= 0)
                {
                    if (hitInfo.InRowCell && hitInfo.Column != null)
                    {
                        if (lstHandCursorColumns.Contains(hitInfo.Column.FieldName))
                        {
                            // Rows that are not Security attributes get the hand cursor on any
                            // listed column. Security rows get it only on Up and Down, matching
                            // what MouseDown does for them.
                            if ((grdViewUserProfileAttributes.GetRow(downHitInfo.RowHandle) as VGProfileAttributeUI).objVGProfileAttribute.AttributeType != ProfileAttributeType.Security )
                                this.grdUserProfileAttibutes.Cursor = Cursors.Hand;
                            else if (downHitInfo.Column.FieldName == "ImgUp" || downHitInfo.Column.FieldName == "ImgDown")
                                this.grdUserProfileAttibutes.Cursor = Cursors.Hand;
                            else
                                this.grdUserProfileAttibutes.Cursor = Cursors.Default;
                        }
                        else
                            this.grdUserProfileAttibutes.Cursor = Cursors.Default;
                    }
                }
                else
                    this.grdUserProfileAttibutes.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                frmUnhanlded.MessageText = ex.Message;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// To Refresh Assigned Modules when fOcusedRow has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewUserProfileAttributes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // The mapping grid is emptied first, so it does not keep the previous attribute's
                // mappings, even when the new focus is a group row.
                grdMapping.DataSource = null;
                using (new WaitCursor())
                {
                    // Group rows and the state with no focused row have negative handles. In that
                    // case SelectedProfileAttributeUI keeps its old value.
                    if (e.FocusedRowHandle > -1)
                    {
                        SelectedProfileAttributeUI = grdViewUserProfileAttributes.GetRow(e.FocusedRowHandle) as VGProfileAttributeUI;
                    }
                    else
                    {
                        // No attribute row is focused
                        return;
                    }
                    // A data row was focused at this point, so the attribute just stored is the
                    // one whose mappings are loaded.
                    FillMappedAttributesGrid(SelectedProfileAttributeUI);
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frmUnhanlded = new UnhandledExceptionForm(ex, true);
                frmUnhanlded.MessageText = ex.Message;
                frmUnhanlded.ShowDialog();
            }
        }

        /// <summary>
        /// Shows tool tips for the cells of the attributes grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Any exception while building the tooltip info is swallowed, and the cell then shows
            // no tooltip from this handler.
            try
            {
                // Handles only requests that have no info yet and that come from the attribute
                // grid; all other requests are left unchanged.
                if (e.Info == null && e.SelectedControl == grdUserProfileAttibutes)
                {
                    // The hit test uses the mouse position in control coordinates, as supplied by
                    // the event.
                    GridView view = grdUserProfileAttibutes.FocusedView as GridView;
                    GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                    string toolTip = string.Empty;
                    if(info.InRowCell)
                    {
                        // Info is rebuilt only when the hovered cell changes. For the same cell
                        // the cached lastInfo is returned, so the controller sees the same object
                        // again.
                        if(lastRowHandle != info.RowHandle || lastColumn != info.Column)
                        {
                            lastColumn = info.Column;
                            lastRowHandle = info.RowHandle;
                            // Only Up and Down get text, and only when the update right has put
                            // them in the list. Every other cell gets an empty tooltip.
                            if (lstHandCursorColumns.Contains(lastColumn.FieldName))
                            {
                                if (lastColumn.FieldName == "ImgDown")
                                    toolTip = ProfileAttributeResource.MoveDownAttributeToolTip;
                                else if (lastColumn.FieldName == "ImgUp")
                                    toolTip = ProfileAttributeResource.MoveUpAttributeToolTip;
                            }

                            // The info is tied to this row and column and uses the hand icon.
                            lastInfo = new ToolTipControlInfo(
                              new GridToolTipInfo(view, new CellToolTipInfo(info.RowHandle, info.Column, "Text")), toolTip, ToolTipIconType.Hand);
                        }                          
                        // Also set for cells outside the list, with empty text.
                        e.Info = lastInfo;
                    }
                }
            }
            catch(Exception){}
        }
        
        /// <summary>
        /// Tooltip info for the cell at lastRowHandle and lastColumn, reused while the mouse stays
        /// in that cell.
        /// </summary>
        private DevExpress.Utils.ToolTipControlInfo lastInfo;
        /// <summary>
        /// Column of the cell whose tooltip info is cached; null until the first cell is hovered.
        /// </summary>
        private GridColumn lastColumn;
    }
}
