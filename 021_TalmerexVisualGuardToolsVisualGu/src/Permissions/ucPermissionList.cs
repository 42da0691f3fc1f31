/*
 * Lists the permissions granted to a role or a permission set in a read-only grid. Either
 * RefreshPermissions overload stores the runtime and repository. It clears the grid when the input
 * is null or permissions may not be read, and otherwise binds a new list of PermissionGridItem
 * rows. For a shared role the rows are grouped by application, and each application is looked up
 * once and cached. Custom group-row drawing adds an application icon, and group collapsing is
 * refused so every group stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    internal partial class ucPermissionList : UserControl
    {
        #region fields
        VGSecurityRuntime _runtime;
        private RepositoryNode _repository;
        /// <summary>
        /// Cache keyed by application id, filled by GetApplicationForPermission. Nothing here
        /// clears it, so entries persist across refreshes for the life of the control.
        /// </summary>
        private Dictionary<Guid, VGApplication> _lstApps = new Dictionary<Guid, VGApplication>();
        #endregion

        public ucPermissionList()
        {
            InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdPermissions);
        }

        internal void RefreshPermissions(VGSecurityRuntime runtime, RepositoryNode repository, VGRole vgRole)
        {
            try
            {
                using (new WaitCursor())
                {
                    _runtime = runtime;
                    _repository = repository;

                    // A null role or missing read right sets the data source to null, leaving the
                    // grid empty.
                    if (vgRole == null || !_runtime.Administration.CanReadPermission())
                    {
                        this.grdPermissions.DataSource = null;
                        return;
                    }

                    bool isShared = vgRole.IsSharedRole;
                    // The application column is never shown as a cell. For shared roles it serves
                    // only as the grouping key (GroupIndex 0), while -1 turns grouping off.
                    this.grdcolApplicationName.Visible = false;
                    if (!isShared)
                    {
                        this.grdcolApplicationName.GroupIndex = -1;
                    }
                    else
                    {
                        this.grdcolApplicationName.GroupIndex = 0;
                    }
                    List<PermissionGridItem> dataSource = new List<PermissionGridItem>();
                    foreach (VGPermission permission in vgRole.GrantedPermissions.ToList())
                    {
                        string appName = string.Empty;
                        bool isAppBuiltIn = false;
                        if (isShared)
                        {
                            // Only shared roles need the owning application. If none is found, the
                            // row keeps an empty name and a false built-in flag.
                            VGApplication app = GetApplicationForPermission(permission);
                            if (app != null)
                            {
                                appName = app.Name;
                                isAppBuiltIn = app.Application.IsBuiltIn;
                            }
                        }
                        PermissionGridItem gridItem = new PermissionGridItem(permission, appName, isAppBuiltIn);
                        dataSource.Add(gridItem);
                    }
                    this.grdPermissions.DataSource = dataSource;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in a dialog with its message, and the method returns. The
                // data source is assigned last, so a failure before that point leaves the previous
                // rows bound.
                UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(ex, true);
                exceptionForm.MessageText = ex.Message;

                exceptionForm.ShowDialog();
                return;
            }
        }

        internal void RefreshPermissions(VGSecurityRuntime runtime, RepositoryNode repository, VGPermissionSet ps)
        {
            try
            {
                using (new WaitCursor())
                {
                    _runtime = runtime;
                    _repository = repository;

                    if (ps == null || !_runtime.Administration.CanReadPermission())
                    {
                        this.grdPermissions.DataSource = null;
                        return;
                    }

                    // Permission sets are never grouped by application, so grouping is switched
                    // off and rows use the single-argument constructor.
                    this.grdcolApplicationName.GroupIndex = -1;
                    this.grdcolApplicationName.Visible = false;
                    List<PermissionGridItem> dataSource = new List<PermissionGridItem>();
                    foreach (VGPermission permission in ps.GrantedPermissions.ToList())
                    {
                        PermissionGridItem gridItem = new PermissionGridItem(permission);
                        dataSource.Add(gridItem);
                    }
                    this.grdPermissions.DataSource = dataSource;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(ex, true);
                exceptionForm.MessageText = ex.Message;

                exceptionForm.ShowDialog();
                return;
            }
        }

        private VGApplication GetApplicationForPermission(VGPermission permission)
        {
            if (permission == null)
            {
                return null;
            }
            // A cached id returns at once. Otherwise the runtime is queried and only a found
            // application is cached, so a missing one is queried again on the next call.
            if (_lstApps.ContainsKey(permission.ApplicationId))
            {
                return _lstApps[permission.ApplicationId];
            }

            VGApplication app = _runtime.Application.GetApplication(permission.ApplicationId);
            if (app == null)
            {
                return null;
            }

            _lstApps.Add(permission.ApplicationId, app);

            return app;
        }

        private void grdViewPermission_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;

            // Only group rows built on the application column are custom drawn; others keep
            // default painting.
            if (info.Column.FieldName != "ApplicationName")
                return;

            PermissionGridItem groupGridItem = grdViewPermissions.GetRow(e.RowHandle) as PermissionGridItem;

            if (groupGridItem == null)
                return;

            Image imgGroup = null;

            if (groupGridItem != null)
            {
                if (groupGridItem.IsApplicationBuiltIn)
                {
                    imgGroup = NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.AddIsBuiltInImage).Bitmap;
                }
                else
                {
                    imgGroup = NamedImage.CreateImage(typeof(ApplicationNode)).Bitmap;
                }
            }

            // The leading spaces move the caption right, leaving room for the icon drawn at x =
            // 40.
            info.GroupText = string.Format("           {0}", groupGridItem.ApplicationName);

            GridGroupRowPainter painter = e.Painter as GridGroupRowPainter;

            // The painter draws the background, expand icon and caption first, and the icon goes
            // on top. Setting Handled stops the grid from painting the row again over it.
            painter.ElementsPainter.GroupRow.DrawGroupRowBackground(e.Info);
            painter.ElementsPainter.GroupRow.DrawGroupRowMoreRowsIcon(e.Info);
            painter.ElementsPainter.GroupRow.DrawObject(e.Info);

            e.Graphics.DrawImage(imgGroup, new Point(40, info.ButtonBounds.Y));

            e.Handled = true;
        }

        private void grdViewPermission_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            // Refusing every collapse keeps all application groups expanded, matching
            // AutoExpandAllGroups in the designer.
            e.Allow = false;
        }

        /// <summary>
        /// Returns a point right of the measured text plus a 5-pixel gap. For example, corner (10,
        /// 4) and text 60 px wide give (75, 4).
        /// </summary>
        private static Point GetImagePosition(Point buttonRightCorner, Graphics graphics,
            Font font, string text)
        {
            int widthOfString = Convert.ToInt32(graphics.MeasureString(text, font).Width);
            int spaceWidth = 5;
            return new Point(buttonRightCorner.X + widthOfString + spaceWidth, buttonRightCorner.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
