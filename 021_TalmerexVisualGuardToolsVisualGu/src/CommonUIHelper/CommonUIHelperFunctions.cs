/*
 * Shared static helpers for the admin console's WinForms and DevExpress screens. They read an
 * edition flag from a file, and keep per-editor permission-filter values, selected tabs and
 * expanded application IDs in static fields that last for the whole process. They also style
 * grids, trees, group and layout controls, sort list views and entity collections by name, and
 * validate passwords, licenses and regex-checked values. Documentation and permission-matrix
 * generation wrap their work in an Action, run it under a modal ProgressWindow, check the window's
 * Exception after the dialog closes, and open the output file only when no exception was recorded.
 * A cryptographic generator with rejection sampling produces random passwords.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Installer;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Oracle;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.SQLServer;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal class CommonUIHelperFunctions
    {
        internal static readonly Guid MembershipRoleID = new Guid("3b6df120-abf3-4238-bf24-d5d5a423204f");

        internal static readonly Guid VisualGuardConsoleAppId = new Guid("a9efce21-c32a-47d5-a49b-b0953f2888b9");
        internal static readonly Guid BlankApplicationIDForSharedRole = Guid.Empty;
        /// <summary>
        /// Fore color SetRoleNodeUIBehviour gives role nodes that cannot be granted. It is static
        /// and not readonly, so any assignment changes every later call.
        /// </summary>
        internal static Color ForeColor_CantBeGranted = Color.Gray;

        /// <summary>
        /// Fore color for role nodes that cannot be granted but are already granted, applied by
        /// SetRoleNodeUIBehviour.
        /// </summary>
        internal static Color ForeColor_CantBeGrantedButAlreadyGranted = Color.FromArgb(65, 130, 237);

        /// <summary>
        /// Compile-time constant, separate from the IsVGExpressEdition property, which reads a file
        /// on every access.
        /// </summary>
        internal const bool _IsVGExpressEdition = false;

        internal static bool? IsPBRuntimeExists = null;
        internal static bool? IsContinueForAddEditAction = null;

        internal const string VGExpressEdition = "VGExpressEdition";

        /// <summary>
        /// One saved filter object per editor kind. They are reached only through the Get/Set pair
        /// below, keyed by ViewPermissionControlType, and as statics they outlive any single editor
        /// window.
        /// </summary>
        private static LastSavedPermissionFilterValues GroupEditor_lastPermissionFilterValues = new LastSavedPermissionFilterValues();
        private static LastSavedPermissionFilterValues UserEditor_lastPermissionFilterValues = new LastSavedPermissionFilterValues();
        private static LastSavedPermissionFilterValues SharedRoleEditor_lastPermissionFilterValues = new LastSavedPermissionFilterValues();

        /// <summary>
        /// Set to true by InstallPowerBuilderRuntime once the installer process exits, and to false
        /// when any step there throws.
        /// </summary>
        private static bool IsPBRuntimeInstalled = false;
        /// <summary>
        /// Reads the flag file on every access, with no caching, so changes to the file show up at
        /// once. The file holds text of the form key=value. "X=1" splits into ["X","1"] and gives
        /// true, and "X= 1 " also gives true after Trim. "=1" gives false, because
        /// RemoveEmptyEntries leaves only ["1"], so no second element exists. A missing file, empty
        /// text or any other value gives false.
        /// </summary>
        internal static bool IsVGExpressEdition
        {
            get
            {
                string vgExpressFilePath = VGFileSystem.VGExpressEditionFilePath;
                if (!File.Exists(vgExpressFilePath))
                    return false;
                string fileText = File.ReadAllText(vgExpressFilePath);
                if (string.IsNullOrEmpty(fileText))
                    return false;
                string[] rawData = fileText.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (rawData.Length == 0)
                    return false;

                else if (rawData.Length > 1)
                {
                    string data = rawData[1].Trim();
                    if (data == "1")
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a DateTime format string from the current UI culture on every read, so a culture
        /// change at runtime takes effect on the next call.
        /// </summary>
        internal static string DateTimeFormat
        {
            get
            {
                CultureInfo frFR = CultureInfo.GetCultureInfo("fr-FR");
                // Compares the culture's name with fr-FR's. Only exactly fr-FR gets day-first
                // order, and other French cultures such as fr-CA fall back to month-first. "hh"
                // with "tt" gives a 12-hour clock.
                if (CultureInfo.CurrentUICulture.Name == frFR.Name)
                    return "dd/MM/yyyy hh:mm tt";
                else
                    return "MM/dd/yyyy hh:mm tt";
            }
        }
        /// <summary>
        /// Each read returns a new Color value built from fixed ARGB components.
        /// </summary>
        internal static Color LightBlueColor
        {
            get
            {
                return Color.FromArgb(229, 243, 255);
            }
        }

        internal static Color LightGrayColor
        {
            get
            {
                return Color.FromArgb(229, 233, 237);
            }
        }

        /// <summary>
        /// Backing list for the expanded application IDs, created lazily and shared by all callers
        /// in the process.
        /// </summary>
        private static List<Guid> _lstAppIds_Expanded = null;
        /// <summary>
        /// The getter never returns null. If the setter stores null, the next read creates a fresh
        /// empty list. Callers that hold the returned list mutate the shared instance.
        /// </summary>
        internal static List<Guid> lstApplicationIds_Expanded
        {
            get
            {
                if (_lstAppIds_Expanded == null)
                    _lstAppIds_Expanded = new List<Guid>();

                return _lstAppIds_Expanded;
            }
            set
            {
                _lstAppIds_Expanded = value;
            }
        }

        /// <summary>
        /// Rejects only leading or trailing whitespace. " abc" trims to "abc", which differs from
        /// the text, so it returns false; "a b" passes because inner spaces survive Trim. On
        /// failure the control gets focus and an error icon. Empty text and valid text both clear
        /// any previous error and return true.
        /// </summary>
        internal static bool CommonCheckPasswordForBlankSpace(System.Windows.Forms.Control control, ErrorProvider errorProvider)
        {
            if (string.IsNullOrEmpty(control.Text))
            {
                errorProvider.SetError(control, string.Empty); // Nothing to do
                return true;
            }
            string trimmedText = control.Text.Trim();
            if (control.Text != trimmedText)
            {
                control.Focus();
                errorProvider.SetError(control, VisualGuard.Security.WinForm.Resources.PasswordTrimMessage);
                return false;
            }
            errorProvider.SetError(control, string.Empty);
            return true;
        }

        /// <summary>
        /// Returns the stored object itself rather than a copy, so changes made by the caller
        /// persist for the next editor of the same kind. Any control type other than the three
        /// listed throws InvalidOperationException.
        /// </summary>
        internal static LastSavedPermissionFilterValues GetLastSavedPermissionFilterValuesObject(ViewPermissionControlType controlType)
        {
            switch (controlType)
            {

                case ViewPermissionControlType.EditUserDialog:
                    return UserEditor_lastPermissionFilterValues;
                case ViewPermissionControlType.SharedRoleEditor:
                    return SharedRoleEditor_lastPermissionFilterValues;
                case ViewPermissionControlType.GroupEditor:
                    return GroupEditor_lastPermissionFilterValues;
                default:
                    throw new InvalidOperationException("Not supported");
            }
        }

        /// <summary>
        /// TraceLevel.Off returns at once and leaves VGTrace.Level unchanged, so tracing cannot be
        /// switched off through this method. Any other level is stored, and a file listener is
        /// created only when none exists yet, so repeated calls do not stack listeners.
        /// </summary>
        internal static void AttachTraceListener(TraceLevel traceLevel)
        {
            if (traceLevel == TraceLevel.Off)
                return;
            VGTrace.Level = traceLevel;
            if (VGTrace.Level != TraceLevel.Off)
            {
                // Trace listener not defined?
                if (VGTrace.DefaultListener == null)
                {
                    try
                    {
                        // Trace output path is the same as the assembly path
                        string traceFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "VGTraceOut.Txt");
                        TextWriterTraceListener listener;
                        if (!File.Exists(traceFilePath))
                            listener = new TextWriterTraceListener(File.CreateText(traceFilePath));
                        else
                        {
                            // An existing trace file is truncated, so each run starts with an
                            // empty file. FileShare.ReadWrite lets other processes open the file
                            // while it is written.
                            FileStream fs = new FileStream(traceFilePath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                            listener = new TextWriterTraceListener(fs);
                        }
                        if (listener != null)
                            VGTrace.DefaultListener = listener;
                    }
                    catch (Exception ex)
                    {
                        // Failures to create the file, such as a read-only folder, are only traced
                        // and swallowed, and tracing then continues without a file listener.
                        VGTrace.TraceExceptionIf(VGTrace.TraceVerbose, ex);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the stored object for the editor kind, so later Get calls return the new
        /// instance. Unsupported control types throw, matching the getter.
        /// </summary>
        internal static void SetLastSavedPermissionFilterValuesObject(ViewPermissionControlType controlType, LastSavedPermissionFilterValues value)
        {
            switch (controlType)
            {
                case ViewPermissionControlType.EditUserDialog:
                    UserEditor_lastPermissionFilterValues = value;
                    break;
                case ViewPermissionControlType.SharedRoleEditor:
                    SharedRoleEditor_lastPermissionFilterValues = value;
                    break;
                case ViewPermissionControlType.GroupEditor:
                    GroupEditor_lastPermissionFilterValues = value;
                    break;
                default:
                    throw new InvalidOperationException("Not supported");
            }
        }
        /// <summary>
        /// Static auto-properties that remember UI state, such as filter expansion and the selected
        /// tab of each editor kind, across every editor instance opened in the process.
        /// </summary>
        internal static bool IsPermissionFilterExpanded { get; set; }

        internal static RoleEditor_TabTypes RoleEditor_SelectedTab { get; set; }
        internal static GroupEditor_TabTypes GroupEditor_SelectedTab { get; set; }
        internal static PermissionFolderEditor_TabTypes PermissionFolderEditor_SelectedTab { get; set; }
        internal static PermissionSetEditor_TabTypes PermissionSetEditor_SelectedTab { get; set; }

        /// <summary>
        /// A 64-bit process always gets false without any type load. Otherwise the type is resolved
        /// by its assembly-qualified name with throwOnError set to true, so a missing assembly
        /// throws and the catch returns false. Only the major version counts: 11.x gives false and
        /// 12.5 gives 12, which returns true.
        /// </summary>
        internal static bool IsPBRuntimeAvailable()
        {
            if (Environment.Is64BitProcess)
            {
                return false;
            }

            try
            {
                double version = Convert.ToDouble(Assembly.GetAssembly(Type.GetType("Sybase.PowerBuilder.PBColor,Sybase.PowerBuilder.Common", true)).GetName().Version.Major);
                if (version >= 12)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation first, and a "No" answer changes nothing. The install is started
        /// through msiexec with a relative package path, which resolves against the current working
        /// directory.
        /// </summary>
        internal static void InstallPowerBuilderRuntime()
        {
            try
            {
                DialogResult result = MessageBox.Show("Do you want to install Powerbuilder runtime 12.0 ?", "Install Powerbuilder Runtime", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    using (Process p = new Process())
                    {
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.FileName = "msiexec.exe";
                        info.Arguments = "/i \"PBCLTRT120.msi";
                        p.StartInfo = info;
                        p.Start();
                        // Polls every two seconds and pumps messages with DoEvents, so the UI
                        // keeps repainting while the installer runs on the same thread. Re-entrant
                        // UI events can run during this loop.
                        while (!p.HasExited)
                        {
                            Application.DoEvents();
                            Thread.Sleep(2000);
                        }
                        // Reached once the installer process has exited. The exit code is not read
                        // here.
                        IsPBRuntimeInstalled = true;
                        p.Close();
                    }
                }
            }
            catch
            {
                IsPBRuntimeInstalled = false;
            }
        }

        /// <summary>
        /// The skin is set and the default look-and-feel is turned off, because without the second
        /// step the skin name has no effect. The DefaultView must be a GridView: otherwise the
        /// as-cast yields null and the next line throws NullReferenceException. Even and odd row
        /// styling is turned off, so every row has the same background.
        /// </summary>
        internal static void ApplyGridControlCosmeticChanges(GridControl gridcontrol)
        {
            gridcontrol.LookAndFeel.SkinName = "VS2010";
            gridcontrol.LookAndFeel.UseDefaultLookAndFeel = false;
            GridView gridview = gridcontrol.DefaultView as GridView;
            gridview.OptionsMenu.EnableColumnMenu = false;
            gridview.Appearance.GroupRow.Options.UseBackColor = true;
            gridview.Appearance.GroupRow.BackColor = Color.FromArgb(238, 240, 244);
            gridview.Appearance.GroupRow.ForeColor = Color.FromArgb(110, 110, 110);
            gridview.Appearance.FocusedRow.BackColor = Color.AliceBlue;
            gridview.Appearance.FocusedRow.ForeColor = Color.FromArgb(31, 95, 177);
            gridview.Appearance.FocusedRow.Options.UseBackColor = true;
            gridview.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridview.Appearance.HideSelectionRow.BackColor = Color.AliceBlue;
            gridview.Appearance.SelectedRow.BackColor = Color.AliceBlue;
            gridview.OptionsView.EnableAppearanceEvenRow = false;
            gridview.OptionsView.EnableAppearanceOddRow = false;
            gridview.BorderStyle = BorderStyles.Office2003;
        }

        /// <summary>
        /// Same base styling as ApplyGridControlCosmeticChanges, with blue group-row text, no
        /// HideSelectionRow setting, and alternating row colors of white and a light gray for even
        /// and odd rows.
        /// </summary>
        internal static void ApplyGridControlCosmeticChanges_Users(GridControl gridcontrol)
        {
            gridcontrol.LookAndFeel.SkinName = "VS2010";
            gridcontrol.LookAndFeel.UseDefaultLookAndFeel = false;
            GridView gridview = gridcontrol.DefaultView as GridView;
            gridview.OptionsMenu.EnableColumnMenu = false;
            gridview.Appearance.GroupRow.Options.UseBackColor = true;
            gridview.Appearance.GroupRow.BackColor = Color.FromArgb(238, 240, 244);
            gridview.Appearance.GroupRow.ForeColor = Color.FromArgb(31, 95, 177);
            gridview.Appearance.FocusedRow.BackColor = Color.AliceBlue;
            gridview.Appearance.FocusedRow.ForeColor = Color.FromArgb(31, 95, 177);
            gridview.Appearance.FocusedRow.Options.UseBackColor = true;
            gridview.Appearance.SelectedRow.BackColor = Color.AliceBlue;
            gridview.OptionsView.EnableAppearanceEvenRow = true;
            gridview.OptionsView.EnableAppearanceOddRow = true;
            gridview.Appearance.EvenRow.BackColor = Color.White;
            gridview.Appearance.EvenRow.Options.UseBackColor = true;
            gridview.Appearance.OddRow.BackColor = Color.FromArgb(246, 247, 249);
            gridview.Appearance.OddRow.Options.UseBackColor = true;
            gridview.BorderStyle = BorderStyles.Office2003;
        }

        /// <summary>
        /// SetStyle selects the skin, and the later Style assignment then switches the style kind
        /// to Flat. Reversing the two lines would leave the skin style in effect.
        /// </summary>
        internal static void ApplyGroupControlCosmeticChanges(GroupControl control)
        {
            control.LookAndFeel.UseDefaultLookAndFeel = false;
            control.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false, "Office 2013");
            control.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            control.AppearanceCaption.BackColor = SystemColors.Control;
            control.AppearanceCaption.Options.UseBackColor = true;
            control.BorderStyle = BorderStyles.Default;
            control.Appearance.BorderColor = SystemColors.ControlLightLight;
            control.Appearance.Options.UseBorderColor = true;
        }
        internal static void ApplyLayoutControlCosmeticChanges(LayoutControl layoutControl)
        {
            layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            layoutControl.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false, "Office 2013");
            layoutControl.Appearance.Control.BackColor = Color.White;
            layoutControl.Appearance.Control.Options.UseBackColor = true;
        }
        /// <summary>
        /// Each call creates a new repository item and styles Buttons[0], the default button of a
        /// new RepositoryItemButtonEdit. HideTextEditor makes the cell show only the button.
        /// ShowAlways draws the button in every row rather than only in the focused cell. imgIndex
        /// is ignored when imgList is null.
        /// </summary>
        internal static void CreateGridColumnButton(string text, ImageList imgList, int imgIndex, GridColumn gridColumn, string tooltip)
        {
            RepositoryItemButtonEdit repoItemButtonEdit = new RepositoryItemButtonEdit();

            repoItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            repoItemButtonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
            repoItemButtonEdit.LookAndFeel.UseDefaultLookAndFeel = true;
            repoItemButtonEdit.Buttons[0].Caption = text;
            repoItemButtonEdit.Buttons[0].ToolTip = tooltip;
            if (imgList != null)
            {
                repoItemButtonEdit.Buttons[0].ImageOptions.ImageList = imgList;
                repoItemButtonEdit.Buttons[0].ImageOptions.ImageIndex = imgIndex;
                repoItemButtonEdit.Buttons[0].ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            }
            gridColumn.ColumnEdit = repoItemButtonEdit;
            gridColumn.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
        }

        /// <summary>
        /// Convenience overload for callers that do not need the created repository item, for
        /// example to attach click handlers.
        /// </summary>
        internal static void CreateGridColumnButton(string text, Image img, GridColumn gridColumn, string tooltip)
        {
            RepositoryItemButtonEdit repoItemButtonEdit = null;
            CreateGridColumnButton(text, img, gridColumn, tooltip, out repoItemButtonEdit);
        }

        /// <summary>
        /// Same as the ImageList overload, but takes a direct Image and returns the repository item
        /// through the out parameter, so the caller can subscribe to its ButtonClick.
        /// </summary>
        internal static void CreateGridColumnButton(string text, Image img, GridColumn gridColumn, string tooltip, out RepositoryItemButtonEdit repoItemButtonEdit)
        {
            repoItemButtonEdit = new RepositoryItemButtonEdit();
            repoItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            repoItemButtonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
            repoItemButtonEdit.LookAndFeel.UseDefaultLookAndFeel = true;
            repoItemButtonEdit.Buttons[0].Caption = text;
            repoItemButtonEdit.Buttons[0].ToolTip = tooltip;
            if (img != null)
            {
                repoItemButtonEdit.Buttons[0].ImageOptions.Image = img;
                repoItemButtonEdit.Buttons[0].ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            }
            gridColumn.ColumnEdit = repoItemButtonEdit;
            gridColumn.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
        }

        /// <summary>
        /// Clicking a new column sorts it ascending, and clicking the same column again toggles
        /// between ascending and descending. On the first click on column 2 a sorter is created and
        /// set to column 2 ascending. A second click on column 2 sets it to descending and calls
        /// Sort, and a later click on column 0 resets it to ascending.
        /// </summary>
        internal static void SortListView(ListView lstView, ColumnClickEventArgs e)
        {
            try
            {

                using (new WaitCursor())
                {
                    ListViewItemSorter sorter = lstView.ListViewItemSorter as ListViewItemSorter;
                    bool isNewSorter = false;
                    // A missing sorter, or one of another type (the as-cast gives null), is
                    // replaced by a new ListViewItemSorter.
                    if (sorter == null)
                    {
                        isNewSorter = true;
                        sorter = new ListViewItemSorter();
                    }
                    if (sorter.Column != e.Column)
                    {
                        sorter.Column = e.Column;
                        sorter.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else
                    {
                        if (sorter.Sorting == System.Windows.Forms.SortOrder.Ascending)
                            sorter.Sorting = System.Windows.Forms.SortOrder.Descending;
                        else
                            sorter.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    }
                    // Assigning ListViewItemSorter makes the ListView sort right away, so an
                    // explicit Sort call is needed only when the existing sorter was changed in
                    // place.
                    if (isNewSorter)
                    {
                        lstView.ListViewItemSorter = sorter;
                    }
                    else
                        lstView.Sort();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Copies the collection into a new list, so the source collection keeps its order. Names
        /// are compared with string.CompareTo, which is culture-sensitive, and a null Name on the
        /// left side throws NullReferenceException.
        /// </summary>
        internal static List<VGApplication> SortVGApplicationsAscending(VGApplicationCollection objVGApplicationCollection)
        {
            List<VGApplication> lstVGApplications = new List<VGApplication>();
            foreach (VGApplication objVGApplication in objVGApplicationCollection)
            {
                lstVGApplications.Add(objVGApplication);
            }
            lstVGApplications.Sort(
            delegate(VGApplication In_VGApplication_a, VGApplication In_VGApplication_b)
            {
                return In_VGApplication_a.Name.CompareTo(In_VGApplication_b.Name);
            });
            return lstVGApplications;
        }
        /// <summary>
        /// Returns a new dictionary filled in name order and re-keyed by each role's RoleId.RoleId,
        /// not by the source keys. Two roles with the same RoleId.RoleId make Add throw
        /// ArgumentException.
        /// </summary>
        internal static Dictionary<Guid, VGRole> SortVGRolesAscending(Dictionary<Guid, VGRole> DictionaryVGRoles)
        {
            Dictionary<Guid, VGRole> dicVGRoles = new Dictionary<Guid, VGRole>();
            List<VGRole> lstVGRoles = new List<VGRole>(DictionaryVGRoles.Values);
            lstVGRoles.Sort(
            delegate(VGRole In_VGRoles_a, VGRole In_VGRoles_b)
            {
                return In_VGRoles_a.Name.CompareTo(In_VGRoles_b.Name);
            });
            foreach (VGRole vgrole in lstVGRoles)
            {
                dicVGRoles.Add(vgrole.RoleId.RoleId, vgrole);
            }
            return dicVGRoles;
        }
        /// <summary>
        /// Sorts the caller's list in place by Name and returns nothing. List.Sort is not stable,
        /// so groups with equal names may swap.
        /// </summary>
        internal static void SortVGGroupsAscending(List<VGGroup> lstGroups)
        {
            lstGroups.Sort(
            delegate(VGGroup In_VGGroup_a, VGGroup In_VGGroup_b)
            {
                return In_VGGroup_a.Name.CompareTo(In_VGGroup_b.Name);
            });
        }

        /// <summary>
        /// Saves the image in its own RawFormat, so the Base64 text holds bytes in the file's
        /// original format. The using block disposes the image, which releases the lock
        /// Image.FromFile holds on the file.
        /// </summary>
        private string ImageToBase64(string strFileName)
        {
            using (Image image = Image.FromFile(strFileName))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();
                    string base64String = Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
        }

        /// <summary>
        /// The MemoryStream is left open, because Image.FromStream requires the stream to stay open
        /// for the image's whole lifetime. Invalid Base64 throws FormatException.
        /// </summary>
        private Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            ms.Write(imageBytes, 0, imageBytes.Length);
            Image image = Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Checks the license version first and expiry second, and each failure shows its own
        /// message box and returns false. The time is passed in by the caller instead of read here,
        /// so the caller chooses the clock used for expiry.
        /// </summary>
        internal static bool IsLicenseValid(VGLicense License, System.DateTime UtcNow)
        {
            if (!License.IsLicenseVersionValid)
            {
                MessageBox.Show(SR.UnableToCreateEntityLicenseVersionInvalid);
                return false;
            }
            System.DateTime dateTimeStart = UtcNow;
            if (License.IsLicenseExpired(dateTimeStart))
            {
                MessageBox.Show(SR.UnableToCreateEntityLicenseExpired);
                return false;
            }
            return true;
        }

        internal static void ShowInformationDialog(System.Windows.Forms.IWin32Window owner, string strMessage, string strCaption)
        {
            MessageBox.Show(owner, strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Same as the three-argument overload, with SR.RootLabel as the caption.
        /// </summary>
        internal static void ShowInformationDialog(System.Windows.Forms.IWin32Window owner, string strMessage)
        {
            MessageBox.Show(owner, strMessage, SR.RootLabel, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Shows only the outer exception's Message. Inner exceptions and the stack trace are not
        /// displayed.
        /// </summary>
        internal static void ShowExceptionDialog(System.Windows.Forms.IWin32Window owner, System.Exception ex, string strCaption)
        {
            MessageBox.Show(owner, ex.Message, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// An empty value, an empty expression or Image data always passes, so an optional field
        /// with no value is never rejected. Otherwise IsMatch succeeds on a match anywhere in the
        /// value unless the pattern is anchored: "\d+" accepts "ab1", while "^\d+$" rejects it. An
        /// invalid pattern throws ArgumentException to the caller. ExplicitCapture makes unnamed
        /// groups non-capturing.
        /// </summary>
        internal static bool IsValueValidForValidationExpression(string propertyValue, string validationExpression, VGProfileDataType datatype)
        {
            if (string.IsNullOrEmpty(propertyValue))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(validationExpression))
            {
                return true;
            }
            else if (datatype == VGProfileDataType.Image)
            {
                // Not a string to test
                return true;
            }
            else
            {
                try
                {
                    Regex regex = new Regex(validationExpression, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.ExplicitCapture);
                    if (regex.IsMatch(propertyValue))
                        return true;
                    else
                        return false;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a small XML document shaped as CustomData, containing VGLicenseRequest with
        /// LicenseType, UsersNumber and RepositoryType children. LicenseType and UsersNumber come
        /// from the enum wrapper's ToString values. Because a StringWriter is the target, the XML
        /// declaration states utf-16.
        /// </summary>
        internal static string PrepareCustomData(string RepositoryType, string numOfUsersDeclaredInRepository, VGLicenseRequestInfo.RequestedNumberOfUser numOfUsersEnum)
        {
            string customData = string.Empty;
            using (StringWriter strWriter = new StringWriter())
            {
                using (XmlTextWriter xtw = new XmlTextWriter(strWriter))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("CustomData");
                    xtw.WriteStartElement("VGLicenseRequest");
                    xtw.WriteElementString("LicenseType", numOfUsersEnum.Type.ToString());
                    xtw.WriteElementString("UsersNumber", numOfUsersEnum.NumberOfUser.ToString());
                    xtw.WriteElementString("RepositoryType", RepositoryType);
                    xtw.WriteEndElement();
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                    // Read inside the using blocks, after WriteEndDocument has closed every
                    // element.
                    customData = strWriter.ToString();
                }
            }
            return customData;
        }

        /// <summary>
        /// A null assembly is rejected before the try block, so that check's exception reaches the
        /// caller. An assembly without an AssemblyInformationalVersionAttribute, or any reflection
        /// error, yields an empty string instead of an exception.
        /// </summary>
        internal static string GetBuildNumber(Assembly assembly)
        {
            VGArgumentValidation.CheckForNullReference(assembly, "assembly");
            try
            {
                object[] attrs = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((AssemblyInformationalVersionAttribute)attrs[0]).InformationalVersion;
                }
            }
            catch
            {
            }
            return string.Empty;
        }
        /// <summary>
        /// The two permission-restriction cases set only the tooltip and keep the node's current
        /// color. Normal and unknown values leave the node untouched, so color and tooltip from an
        /// earlier call stay when a node is reused.
        /// </summary>
        internal static void SetRoleNodeUIBehviour(TreeNode treeNode, RoleNodeUIBehavior behavior)
        {
            switch (behavior)
            {
                case RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue:
                    treeNode.ForeColor = ForeColor_CantBeGranted;
                    treeNode.ToolTipText = SR.RoleCantBeGrantedToGroupToolTip;
                    break;

                case RoleNodeUIBehavior.Groups_CantBeGrantedButAlreadyGranted_Users:
                    treeNode.ForeColor = ForeColor_CantBeGrantedButAlreadyGranted;
                    treeNode.ToolTipText = SR.RoleCantBeGrantedToGroup_AlreadyGranted;
                    break;

                case RoleNodeUIBehavior.Users_CantBeGrantedIsTrue:
                    treeNode.ForeColor = ForeColor_CantBeGranted;
                    treeNode.ToolTipText = SR.RoleCantBeGrantedToUserToolTip;
                    break;

                case RoleNodeUIBehavior.Users_CantBeGrantedButAlreadyGranted_Users:
                    treeNode.ForeColor = ForeColor_CantBeGrantedButAlreadyGranted;
                    treeNode.ToolTipText = SR.RoleCantBeGrantedToUser_AlreadyGranted;
                    break;
                case RoleNodeUIBehavior.CantBeGrantedDueToPermissionRestriction:
                    treeNode.ToolTipText = SR.RoleCantBeGranted_PermissionRestriction;
                    break;
                case RoleNodeUIBehavior.CantBeRevokedDueToPermissionRestriction:
                    treeNode.ToolTipText = SR.RoleCantBeRevoked_PermissionRestriction;
                    break;
                case RoleNodeUIBehavior.Normal:
                    break;
                default:
                    break;
            }
        }

        //Added overload for Group documentation
        internal static void GenerateDocumentation(VGSecurityRuntime Runtime, string filePath, PageSize Pagesize, VGDocumentationItem DocumentationOptions, VGIDocumentationMembershipObject documentationObject = null)
        {
            // Wraps the single object in a list for the list overload. A null argument passes an
            // empty list on.
            List<VGIDocumentationMembershipObject> documentationEntitiesDictionary = new List<VGIDocumentationMembershipObject>();

            if (documentationObject != null)
            {
                documentationEntitiesDictionary.Add(documentationObject);
            }
            GenerateDocumentation(Runtime, filePath, Pagesize, DocumentationOptions, documentationEntitiesDictionary);
        }

        /// <summary>
        /// The manager gets a new progress reporter and the page size before the action is built.
        /// The action runs while ProgressWindow.ShowDialog is open, and the window records any
        /// exception. After the dialog closes, an error shows UnhandledExceptionForm and returns
        /// without opening the PDF. LaunchPDF runs only on success, after the wait cursor has been
        /// released.
        /// </summary>
        internal static void GenerateDocumentation(VGSecurityRuntime Runtime, string filePath, PageSize Pagesize, VGDocumentationItem DocumentationOptions, List<VGIDocumentationMembershipObject> documentationEntitiesDictionary)
        {
            VGDocumentationManager docManager = VGDocumentationManager.GetDocumentationManager(Runtime);
            docManager.ProgressReporter = new VGProgressReporter();
            docManager.PageSize = Pagesize;
            using (new WaitCursor())
            {
                Action action = () =>
                {
                    docManager.GenerateDocumentation(filePath, DocumentationOptions, documentationEntitiesDictionary);
                };
                using (ProgressWindow progressWindow = new ProgressWindow(docManager.ProgressReporter, action))
                {
                    progressWindow.ShowDialog();
                    if (progressWindow.Exception != null)
                    {
                        Exception vgException = progressWindow.Exception;
                        UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(vgException, true);
                        exceptionForm.AllowsToQuit = true;
                        if (vgException.InnerException == null)
                            string.Concat(vgException.Message, Environment.NewLine, vgException.StackTrace);
                        else
                            string.Concat(vgException.InnerException.Message, Environment.NewLine, vgException.InnerException.StackTrace);
                        exceptionForm.ShowDialog();
                        return;
                    }
                }
            }
            docManager.LaunchPDF(filePath);
        }

        /// <summary>
        /// Does nothing when the settings dialog is not confirmed with OK. For Users, Groups and
        /// Roles, the chosen setting adds related entities to the caller's lstMembers in place, so
        /// the caller's list grows. Each member is cast to the expected type, and an entry of
        /// another type throws InvalidCastException.
        /// </summary>
        internal static void GeneratePermissionMatrix(VGSecurityRuntime runtime, VGPermissionMatrixMemberType memberType, VGApplication selectedApplication, List<VGIPermissionAuditSupported> lstMembers)
        {
            VGPivotMatrixManager pivotMatrixManager;
            string file;
            using (new WaitCursor())
            {
                frmPermissionMatrixSettings frmSettings = new frmPermissionMatrixSettings(runtime, memberType, selectedApplication);
                if (frmSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (memberType)
                    {
                        case VGPermissionMatrixMemberType.Users:
                            if (frmSettings.Settings.ShowGroupsAsRows)
                            {
                                Dictionary<Guid, VGIPermissionAuditSupported> temp = new Dictionary<Guid, VGIPermissionAuditSupported>();
                                // The loop runs over a converted copy, so adding groups to
                                // lstMembers inside it does not change the collection being
                                // enumerated.
                                List<VGMembershipUser> lstUsersTemp = lstMembers.ConvertAll(item => (VGMembershipUser)item).ToList();
                                foreach (VGMembershipUser objUser in lstUsersTemp)
                                {
                                    IList<VGGroup> usersGroups = runtime.Groups.GetGroupsFromUser(objUser);
                                    foreach (VGGroup objGroup in usersGroups)
                                    {
                                        // Deduplicates by group Id: if two selected users both
                                        // belong to group G, G is added once.
                                        if (!temp.ContainsKey(objGroup.Id))
                                        {
                                            temp.Add(objGroup.Id, objGroup);
                                            lstMembers.Add(objGroup);
                                        }
                                    }
                                }
                            }
                            break;
                        case VGPermissionMatrixMemberType.Groups:
                            if (frmSettings.Settings.ShowUsersAsRows)
                            {
                                Dictionary<string, VGIPermissionAuditSupported> temp = new Dictionary<string, VGIPermissionAuditSupported>();
                                List<VGGroup> lstGroupsTemp = lstMembers.ConvertAll(item => (VGGroup)item).ToList();
                                foreach (VGGroup objGroup in lstGroupsTemp)
                                {
                                    List<VGMembershipUser> usersOfGroup = runtime.Groups.GetUsersFromGroup(objGroup);
                                    foreach (VGMembershipUser objUser in usersOfGroup)
                                    {
                                        // Users are deduplicated by RepositoryId, so a user who is
                                        // in several selected groups appears once.
                                        if (!temp.ContainsKey(objUser.RepositoryId))
                                        {
                                            temp.Add(objUser.RepositoryId, objUser);
                                            lstMembers.Add(objUser);
                                        }
                                    }
                                }
                            }
                            break;
                        case VGPermissionMatrixMemberType.Roles:
                            if (frmSettings.Settings.ShowRolesAsRows)
                            {
                                Dictionary<string, VGIPermissionAuditSupported> temp = new Dictionary<string, VGIPermissionAuditSupported>();
                                List<VGRole> lstRolesTemp = lstMembers.ConvertAll(item => (VGRole)item).ToList();
                                foreach (VGRole objRole in lstRolesTemp)
                                {
                                    List<VGMembershipUser> usersInRole = runtime.Roles.GetUsersInRole(objRole);
                                    foreach (VGMembershipUser objUser in usersInRole)
                                    {
                                        // Same RepositoryId deduplication as the Groups case, for
                                        // users reached through several roles.
                                        if (!temp.ContainsKey(objUser.RepositoryId))
                                        {
                                            temp.Add(objUser.RepositoryId, objUser);
                                            lstMembers.Add(objUser);
                                        }
                                    }
                                }
                            }
                            break;
                        case VGPermissionMatrixMemberType.PermissionSets:
                            break;
                        case VGPermissionMatrixMemberType.Permissions:
                            break;
                        default:
                            break;
                    }
                    // The output path comes from the settings dialog, and the manager is built
                    // from the dialog's settings, after any members have been added.
                    file = frmSettings.FilePath;
                    pivotMatrixManager = new VGPivotMatrixManager(runtime, frmSettings.Settings);
                    pivotMatrixManager.ProgressReporter = new VGProgressReporter();
                    Action action = () =>
                    {
                        pivotMatrixManager.GeneratePivotMatrix(file, lstMembers);
                    };
                    using (ProgressWindow progressWindow = new ProgressWindow(pivotMatrixManager.ProgressReporter, action))
                    {
                        progressWindow.ShowDialog();
                        if (progressWindow.Exception != null)
                        {
                            Exception vgException = progressWindow.Exception;
                            UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(vgException, true);
                            exceptionForm.AllowsToQuit = true;
                            if (vgException.InnerException == null)
                                string.Concat(vgException.Message, Environment.NewLine, vgException.StackTrace);
                            else
                                string.Concat(vgException.InnerException.Message, Environment.NewLine, vgException.InnerException.StackTrace);
                            exceptionForm.ShowDialog();
                            return;
                        }
                    }
                    // Opens the file only when generation recorded no exception, because the error
                    // path returns first.
                    OpenSelectedFile(file);
                }
            }
        }

        /// <summary>
        /// A missing file returns silently, so callers get no signal that nothing was opened. The
        /// path is started as a document, so the application associated with its extension opens
        /// it. A start failure is traced and then raised as InvalidOperationException with a fixed
        /// message.
        /// </summary>
        internal static void OpenSelectedFile(string file)
        {
            if (!File.Exists(file))
                return;
            ProcessStartInfo info = new ProcessStartInfo(file);
            try
            {
                Process.Start(info);
            }
            catch (Exception exception)
            {
                VGTrace.TraceException(exception);
                throw new InvalidOperationException(string.Format("Unable to open the specified file.", exception));
            }
        }

        /// <summary>
        /// Sends WM_SETREDRAW with 0 to stop the control from repainting. It must be paired with
        /// ResumeRedraw, or the control stays frozen. Null, disposed or handle-less controls are
        /// skipped, which keeps the call from forcing handle creation.
        /// </summary>
        internal static void SuspendRedraw(System.Windows.Forms.Control control)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            Win32API.SendMessage(control.Handle, ((uint)UpperLimitWindowsMessages.WM_SETREDRAW), new IntPtr(0), IntPtr.Zero);
        }

        /// <summary>
        /// Sends WM_SETREDRAW with 1 to re-enable painting. The message does not repaint by itself,
        /// so callers may need Invalidate or Refresh afterwards to show the changes.
        /// </summary>
        internal static void ResumeRedraw(System.Windows.Forms.Control control)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            Win32API.SendMessage(control.Handle, ((uint)UpperLimitWindowsMessages.WM_SETREDRAW), new IntPtr(1), IntPtr.Zero);
        }

        /// <summary>
        /// The TreeList uses the grid's VS2010 skin and focused-row colors. The HideSelectionRow
        /// colors match the focused ones, so the selection looks the same when the tree loses
        /// focus.
        /// </summary>
        internal static void ApplyTreeControlCosmeticChanges(TreeList treeviewItems)
        {
            treeviewItems.LookAndFeel.SkinName = "VS2010";
            treeviewItems.LookAndFeel.UseDefaultLookAndFeel = false;
            treeviewItems.Appearance.FocusedRow.Options.UseBackColor = true;
            treeviewItems.Appearance.FocusedRow.BackColor = Color.FromArgb(238, 240, 244);
            treeviewItems.Appearance.FocusedRow.ForeColor = Color.FromArgb(31, 95, 177);
            treeviewItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            treeviewItems.Appearance.HideSelectionRow.BackColor = Color.FromArgb(238, 240, 244);
            treeviewItems.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(31, 95, 177);
            treeviewItems.OptionsView.EnableAppearanceEvenRow = false;
            treeviewItems.OptionsView.EnableAppearanceOddRow = false;
            treeviewItems.OptionsMenu.EnableColumnMenu = false;
            treeviewItems.BorderStyle = BorderStyles.Default;
        }

        /// <summary>
        /// Returns "Title: name". A group named Sales gives the group editor title followed by ":
        /// Sales". MonitoringRepository returns the title alone, without the entity name, and
        /// unknown types use "Entity" as the title.
        /// </summary>
        internal static string GetEntityEditorHeaderTitle(VGUIEntityTypes entityType, string entityName)
        {
            string type = string.Empty;
            string formattedEntityName = string.Empty;
            switch (entityType)
            {
                case VGUIEntityTypes.User:
                    formattedEntityName = CommonResources.UserEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Group:
                    formattedEntityName = CommonResources.GroupEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Role:
                    formattedEntityName = CommonResources.RoleEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.SharedRole:
                    formattedEntityName = CommonResources.SharedRoleEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.PermissionSet:
                    formattedEntityName = CommonResources.PSEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Permission:
                    formattedEntityName = CommonResources.PermissionEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Action:
                    formattedEntityName = CommonResources.ActionEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Folder:
                    formattedEntityName = CommonResources.FolderEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.Application:
                    formattedEntityName = CommonResources.ApplicationEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.MonitoringApplication:
                    formattedEntityName = CommonResources.MonitoringApplicationEditorHeaderTitle;
                    break;
                case VGUIEntityTypes.MonitoringRepository:
                    formattedEntityName = CommonResources.MonitoringRepositoryEditorHeaderTitle;
                    return formattedEntityName;
                default:
                    formattedEntityName = "Entity";
                    break;
            }
            type = string.Format("{0}: {1}", formattedEntityName, entityName);
            return type;
        }

        /// <summary>
        /// Builds a fixed-size modal prompt with a label, a text box and an OK button. Enter also
        /// confirms, through AcceptButton. Confirming returns the text. Closing the window any
        /// other way returns an empty string, which callers cannot tell apart from confirming an
        /// empty box.
        /// </summary>
        internal static string ShowTextboxDialog(string text, string caption, string textboxValue = "")
        {
            Form prompt = new Form()
            {
                Width = 300,
                Height = 125,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen,
                MaximizeBox = false,
                MinimizeBox = false
            };
            System.Windows.Forms.Label textLabel = new System.Windows.Forms.Label() { Left = 10, Top = 12, Text = text };
            TextBox textBox = new TextBox() { Left = 50, Top = 10, Width = 200, Text = textboxValue };
            Button confirmation = new Button() { Text = "OK", Left = 150, Width = 100, Top = 50, DialogResult = DialogResult.OK };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.AcceptButton = confirmation;

            return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
        }

        /// <summary>
        /// For each position a category is chosen uniformly and then a character uniformly within
        /// it, so smaller sets are favored per character. A given digit has probability 1/4 × 1/10
        /// = 1/40, while a given lowercase letter has 1/4 × 1/26 = 1/104. No category is guaranteed
        /// to appear, and a length of 0 returns an empty string.
        /// </summary>
        internal static string AutoGeneratePassword(int length)
        {
            //Define random chars for each one of the StrongPassword categories
            string lowerCaseChars = "abcdefghijklmnopqrstuvwxyz";
            string upperCaseChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string numberChars = "0123456789";
            string specialChars = "@#!$^%*()~?_[]<>";

            List<string> randomLists = new List<string>();
            randomLists.Add(lowerCaseChars);
            randomLists.Add(numberChars);
            randomLists.Add(upperCaseChars);
            randomLists.Add(specialChars);
            //Create the final string
            StringBuilder finalString = new StringBuilder();
            using (RandomNumberGenerator rand = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    int chooseRandom = GetSecureRandomNumber(rand, randomLists.Count);
                    string str = randomLists[chooseRandom];
                    char chars = str[GetSecureRandomNumber(rand, str.Length)];
                    finalString.Append(chars);
                }
            }

            //Shuffle the final string to make it more random
            //Convert SrongPassword string to char array then shuffle the array
            string fullRandomString = finalString.ToString();
            finalString = new StringBuilder();
            // Reorders the characters by sorting them on a new Guid key per character.
            foreach (char chars in fullRandomString.ToCharArray().OrderBy(c => Guid.NewGuid()))
            {
                finalString.Append(chars);
            }

            return finalString.ToString();
        }

        /// <summary>
        /// Rejection sampling removes modulo bias. limit is the largest multiple of range that fits
        /// below uint.MaxValue. For range 10: uint.MaxValue % 10 = 5, so limit = 4294967290, and
        /// values at or above it are drawn again, leaving 429496729 values for each remainder 0-9.
        /// maxExclusive must be positive, because 0 makes the modulo throw DivideByZeroException.
        /// </summary>
        private static int GetSecureRandomNumber(RandomNumberGenerator rand, int maxExclusive)
        {
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            do
            {
                rand.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % range);
        }
    }
}
