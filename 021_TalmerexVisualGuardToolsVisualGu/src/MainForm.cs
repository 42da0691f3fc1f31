using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using System.Threading;
using System.Globalization;
using System.Reflection;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Common;
using System.IO;
using System.Diagnostics;
using System.Reflection.Emit;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    public partial class MainForm : Form, INodeToolStripMenuItemContainer
    {
        #region Constants

        /// <summary>
        /// Key in the application storage where the search item list is 
        /// stored.
        /// </summary>
        private const string SEARCHLISTITEMS = "SEARCHLISTITEMS";

        /// <summary>
        /// Key in the application storage where the UI language is stored.
        /// </summary>
        internal const string UILANGUAGE = "UILANGUAGE";

        internal const string IS32BITMODE_LASTSELECTEDVALUE = "Is32BITModeSelectedByUser";
        #endregion

        #region Attributes

        /// <summary>
        /// List of nodes in the history of this form. It is ordered by
        /// last visited first.
        /// </summary>
        private List<Node> nodeHistory = new List<Node>();

        /// <summary>
        /// Index of the node in the history.
        /// </summary>
        private int historyIndex = -1;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            toolStrip.ImageList = UINodeFactory.ImageList;
            // The handlers are attached before the rest of construction, so a failure in the steps
            // below is already reported through this form.
            SetupExceptionHandlers();
            logViewToolStripMenuItem.Checked = mainUserControl.LogViewVisible;
            mainUserControl.LogViewVisibleChanged += mainUserControl_LogViewVisibleChanged;

            // The stored value is read but not used later in the constructor.
            bool is32bitsModeSelected = VGApplicationStorage.GetValue<bool>(IS32BITMODE_LASTSELECTEDVALUE, false);

            // The switch item offers the other bitness. On a 32-bit OS there is no 64-bit mode, so
            // the item and its separator are removed from the menu.
            if (Environment.Is64BitOperatingSystem)
            {
                if (Environment.Is64BitProcess)
                {
                    toolStripMenuItem_switchTo32BitsMode.Text = SR.SwitchTo32BitsMode;
                }
                else
                {
                    toolStripMenuItem_switchTo32BitsMode.Text = SR.SwitchTo64BitsMode;
                }
            }
            else
            {
                fileToolStripMenuItem.DropDownItems.Remove(toolStripMenuItem_switchTo32BitsMode);
                fileToolStripMenuItem.DropDownItems.Remove(toolStripMenuItem_SwitchTo_Separator);
            }

            VGSecurityManager.AddRuntimeProvider(new VGConsoleRuntimeProvider(), VGExecutionContextType.Any);

            string versionString = "";

            // A version with minor part 0 shows only the major number. For example, 7.0 gives "7"
            // and 7.2 gives "7.2".
            if (VGProductInformation.Version.Minor == 0)
            {
                versionString = VGProductInformation.Version.ToString(1);
            }
            else
            {
                versionString = VGProductInformation.Version.ToString(2);
            }

            // Display the Express edition note in the title.
            if (CommonUIHelperFunctions.IsVGExpressEdition)
            {
                // The Express edition always shows major.minor, even when minor is 0.
                Text += String.Format(" {1} ({0}) ", SR.ExpressEdition, VGProductInformation.Version.ToString(2));
            }
            else
            {
                Text += String.Format(" {1} ({0})", VGProductInformation.Edition, versionString);
            }

            if (Environment.Is64BitProcess)
            {
                Text += " 64-bit";
            }
            else
            {
                Text += " 32-bit";
            }

            // Getting the Windows identity can throw. Failure only leaves the user name out of the
            // title.
            try
            {
                string username = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                Text += string.Format(" (Running As - '{0}')", username);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">Specifies whether managed resources should be released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Both events are static, so they would keep this form reachable and call into it
                // after disposal. This is why they are unsubscribed here.
                AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
                Application.ThreadException -= OnThreadException;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Called when the user selects another node in the tree view.
        /// </summary>
        private void OnSelectedNodeChanged(object sender, UINodeEventArgs e)
        {
            // Null and disposed nodes leave the history untouched, but the menus are still rebuilt
            // below, so a cleared selection also drops the node-specific menu items.
            if (e.Node != null && !e.Node.IsDisposed)
            {
                // A negative index means no entry is current, so this node is put at the front
                // and any remaining entries become its back history.
                if (historyIndex < 0)
                {
                    ///<Note>
                    /// add node into the history and re-init the index pointer.
                    ///</Note>
                    if (nodeHistory.IndexOf(e.Node) < 0)
                    {
                        e.Node.Removed += OnNodeRemoved;
                    }
                    nodeHistory.Insert(0, e.Node);
                    historyIndex = 0;
                }
                else if (nodeHistory[historyIndex] != e.Node)
                {
                    ///<Note>
                    /// A new node is added in the history, so the forward history should be cleared.
                    /// Only if this node is selected by the backButton, the forward
                    /// history is preserved.
                    ///</Note>>
                    if (historyIndex > 0)
                    {
                        // The history is ordered newest first, so entries before historyIndex are
                        // the forward history. With [C, B, A] at index 1 (on B), selecting D
                        // removes C and the insert below gives [D, B, A].
                        nodeHistory.RemoveRange(0, historyIndex);
                    }

                    ///<Note>
                    /// If this node is not in the history, register some events.
                    ///</Note>
                    if (nodeHistory.IndexOf(e.Node) < 0)
                    {
                        e.Node.Removed += OnNodeRemoved;
                    }

                    ///<Note>
                    /// Re-init index pointer
                    ///</Note>
                    nodeHistory.Insert(0, e.Node);
                    historyIndex = 0;
                    backToolStripMenuItem.Enabled = true;
                }

                ///<Note>
                /// Notify the menu to refresh.
                ///</Note>
                RefreshNavigationButton();
            }
            RedrawMenu();
        }

        private void RedrawMenu()
        {
            // The loop walks backwards because RemoveAt shifts later items. Only items built from
            // nodes are removed; the designer's fixed items stay. A removed item is disabled: under
            // Mono its shortcut key stays in force, on the node it was built for, while it is enabled.
            for (int i = fileToolStripMenuItem.DropDownItems.Count - 1; i >= 0; --i)
            {
                ToolStripItem item = fileToolStripMenuItem.DropDownItems[i];
                if (item is NodeToolStripMenuItem || item is NodeToolStripSeparator)
                {
                    fileToolStripMenuItem.DropDownItems.RemoveAt(i);
                    item.Enabled = false;
                }
            }

            for (int i = actionToolStripMenuItem.DropDownItems.Count - 1; i >= 0; --i)
            {
                ToolStripItem item = actionToolStripMenuItem.DropDownItems[i];

                if (item is NodeToolStripMenuItem || item is NodeToolStripSeparator)
                {
                    actionToolStripMenuItem.DropDownItems.RemoveAt(i);
                    item.Enabled = false;
                }
            }

            for (int i = helpToolStripMenuItem.DropDownItems.Count - 1; i >= 0; --i)
            {
                ToolStripItem item = helpToolStripMenuItem.DropDownItems[i];
                if (item is NodeToolStripMenuItem || item is NodeToolStripSeparator)
                {
                    helpToolStripMenuItem.DropDownItems.RemoveAt(i);
                    item.Enabled = false;
                }
            }

            // Items are added to the end of each menu, after the fixed items. An insertion point
            // not listed here is dropped.
            foreach (var menuItem in mainUserControl.GetMenuItemsFromNode())
            {
                switch (menuItem.InsertionPoint)
                {
                    case InsertionPoint.MenuLibrary:
                        actionToolStripMenuItem.DropDownItems.Add(menuItem.CreateToolStripItem(this));
                        break;

                    case InsertionPoint.MenuHelp:
                        helpToolStripMenuItem.DropDownItems.Add(menuItem.CreateToolStripItem(this));
                        break;

                    case InsertionPoint.MenuFile:
                        fileToolStripMenuItem.DropDownItems.Add(menuItem.CreateToolStripItem(this));
                        break;
                }
            }
        }

        /// <summary>
        /// Unregisters events of the specified menu stripitem.
        /// </summary>
        /// <param name="item">The item.</param>
        private void UnRegisterMenuStripItem(NodeToolStripMenuItem item)
        {
            item.MouseEnter -= OnMenuStripItemMouseEnter;
            item.MouseMove -= OnMenuStripItemMouseMove;
            item.MouseLeave -= OnMenuStripItemMouseLeave;
            item.Disposed -= OnMenuStripItemDisposed;
        }

        /// <summary>
        /// Called when the menu stripitem is disposed.
        /// </summary>
        private void OnMenuStripItemDisposed(object sender, EventArgs e)
        {
            UnRegisterMenuStripItem((NodeToolStripMenuItem)sender);
        }

        /// <summary>
        /// Called when leaving a menu stripitem.
        /// </summary>
        private void OnMenuStripItemMouseLeave(object sender, EventArgs e)
        {
            statusBar.Text = SR.ReadyStatusBarText;
        }

        /// <summary>
        /// Called when the mouse is moving on a menu stripitem.
        /// </summary>
        private void OnMenuStripItemMouseMove(object sender, MouseEventArgs e)
        {
            statusBar.Text = ((NodeToolStripMenuItem)sender).StatusBarText;
        }

        /// <summary>
        /// Called when the mouse enters a menu stripitem.
        /// </summary>
        private void OnMenuStripItemMouseEnter(object sender, EventArgs e)
        {
            statusBar.Text = ((NodeToolStripMenuItem)sender).StatusBarText;
        }

        /// <summary>
        /// Remove the node if it appears in the history.
        /// </summary>
        private void OnNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            ///<Note>
            /// Release the event registering.
            ///</Note>
            e.Node.Removed -= OnNodeRemoved;

            ///<Note>
            /// Remove the node from history.
            /// The index of removed item (first occur) in the history
            /// is compared to the current selected item.
            /// If the current item in the history has been removed, the history
            /// navigation should be refreshed.
            ///</Note>            
            int index = nodeHistory.IndexOf(e.Node);
            // Every occurrence is removed, not just the first. Each one at or before the current
            // position shifts the current entry one slot toward the front, so the index moves with
            // it. With [A, X, B, X, C] at index 3, removing X gives [A, B, C] at index 1.
            while (index >= 0)
            {
                // Entries after historyIndex are older (back) entries. Removing those does not
                // move the current position.
                if (index <= historyIndex)
                {
                    historyIndex--;
                }
                nodeHistory.Remove(e.Node);
                index = nodeHistory.IndexOf(e.Node);
            }

            ///<Note>
            /// Refresh the navigation button to update the enabled and tooltiptext.
            ///</Note>
            RefreshNavigationButton();
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void renameMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tree = mainUserControl.TreeView;
            if (tree.SelectedNode != null)
            {
                tree.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            OptionForm form = new OptionForm();

            if (form.ShowDialog() == DialogResult.OK)
            {
                ///<Note>
                /// Save Settings if they have changed
                ///</Note>
                if (form.LanguageHasChanged)
                {
                    // Choosing the startup culture deletes the stored value, so later launches
                    // fall back to the default again. Any other choice stores the culture as its
                    // LCID.
                    if (form.CultureInfo == AppStartup.InitialCulture)
                    {
                        VGApplicationStorage.DeleteValue(UILANGUAGE);
                    }
                    else
                    {
                        VGApplicationStorage.SetValue(UILANGUAGE, form.CultureInfo.LCID);
                    }

                    ///<Note>
                    /// Apply changes.                        
                    ///</Note>
                    Thread.CurrentThread.CurrentCulture = form.CultureInfo;
                    Thread.CurrentThread.CurrentUICulture = form.CultureInfo;

                    MessageBox.Show(SR.ApplicationRestartMessage, SR.ApplicationRestartCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Just restarting the UI is apparently not enough.
                    // Exiting, however, is quicker and results in a clean restart of the console.
                    form.Dispose();
                    // The form is hidden and closed before Exit. IsRestartNeeded is set so that
                    // startup code can launch a fresh instance in the chosen language.
                    Hide();
                    Close();
                    AppStartup.IsRestartNeeded = true;
                    // The quit message that closing posts is left to the message loop (pumping
                    // here would take it, and the loop would then wait forever).
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        public void InitializeData(bool readOnly)
        {
            // The tool strip is disabled while the data loads, so navigation and search cannot run
            // on a partly loaded tree.
            toolStrip.Enabled = false;
            mainUserControl.InitializeData(readOnly);
            toolStrip.Enabled = true;
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void logViewMenuItem_Click(object sender, EventArgs e)
        {
            logViewToolStripMenuItem.Checked = !logViewToolStripMenuItem.Checked;
            mainUserControl.LogViewVisible = logViewToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Called when logview visibility has changed.
        /// </summary>
        private void mainUserControl_LogViewVisibleChanged(object sender, EventArgs e)
        {
            logViewToolStripMenuItem.Checked = mainUserControl.LogViewVisible;
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void developerGuideMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeUserGuideUrl);

            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void gettingStartedMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeGettingStartdUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Combines the doc path.
        /// </summary>
        private string CombineDocPath(string relativePath)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), relativePath);
        }

        /// <summary>
        /// Setups the exception handlers.
        /// </summary>
        private void SetupExceptionHandlers()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// Called when an unhandled exception occurs.
        /// </summary>
        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // A concurrency conflict is not treated as fatal. The user is told, then the
            // repository is reloaded so that the view matches the stored data.
            if (e.Exception is Talmerex.VisualGuard.Security.Repository.VGConcurrencyException)
            {
                // A dialog cannot be owned by a disposed form, so late exceptions during shutdown
                // are dropped here.
                if (IsDisposed)
                {
                    return;
                }

                MessageBox.Show(this, SR.ExceptionConcurrency, SR.UpdateErrorCaption);

                if (mainUserControl != null)
                {
                    mainUserControl.RefreshCurrentRepository();
                }

                return;
            }

            if (e.Exception is Talmerex.VisualGuard.Security.VGInvalidRepositoryException ||
                e.Exception is Talmerex.VisualGuard.Security.VGConfigurationException)
            {
                if (IsDisposed)
                {
                    return;
                }

                UnhandledExceptionForm form = new UnhandledExceptionForm(e.Exception, true);
                form.Text = SR.UnhandledExceptionFormText;
                form.StartPosition = FormStartPosition.CenterParent;

                // Abort from the error dialog ends the process at once with exit code 1, skipping
                // normal shutdown.
                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }

                return;
            }

            if (e.Exception is System.Net.WebException)
            {
                if (IsDisposed)
                {
                    return;
                }

                UnhandledExceptionForm form = new UnhandledExceptionForm(e.Exception, true);
                form.Text = SR.UnhandledExceptionFormText;
                form.StartPosition = FormStartPosition.CenterParent;

                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }

                return;
            }

            if (e.Exception is System.DirectoryServices.ActiveDirectory.ActiveDirectoryServerDownException)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(e.Exception, true);
                form.Text = SR.UnhandledExceptionFormText;
                form.StartPosition = FormStartPosition.CenterParent;

                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }

                return;
            }

            if (e.Exception is Talmerex.VisualGuard.Security.IdentityServer.VGAccessTokenExpiredException)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(e.Exception, true);
                form.Text = e.Exception.Message;
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }

                return;
            }

            // Only exceptions that fall through to this point are traced. The kinds handled above
            // are only shown to the user.
            VGTrace.TraceExceptionIf(true, e.Exception);

            if (IsDisposed)
            {
                return;
            }

            try
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(e.Exception, false);
                form.Text = SR.UnhandledExceptionFormText;
                form.StartPosition = FormStartPosition.CenterParent;

                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }
            }
            catch
            {
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Called when an unhandled exception in a non-ui thread occurs.
        /// </summary>
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // AppDomain exceptions can arrive on a worker thread. They are marshalled to the UI
            // thread because the handler shows dialogs owned by this form.
            if (InvokeRequired)
            {
                Invoke(new ThreadExceptionEventHandler(OnThreadException),
                        sender, new ThreadExceptionEventArgs((Exception)e.ExceptionObject));
            }
            else
            {
                OnThreadException(sender, new ThreadExceptionEventArgs((Exception)e.ExceptionObject));
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void refreshMenuItem_Click(object sender, EventArgs e)
        {
            mainUserControl.RefreshCurrentRepository();
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void WinFormMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeWinFormUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void wCFMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeWcfUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void ASPNET2_0MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeASPDOTNETUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void mVCApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeMVCUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when a key is pressed in the combobox.
        /// </summary>
        private void searchtoolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Find(true);
            }
        }

        /// <summary>
        /// Searches the search text.
        /// </summary>
        private void Find(bool next)
        {
            string searchText = searchtoolStripComboBox.Text.Trim();

            // Text that is empty or only spaces does nothing, so blank entries never reach the
            // saved list.
            if (searchText.Length > 0)
            {
                ///<Summary>
                /// Update the search combobox.
                ///</Summary>
                int itemIndex = searchtoolStripComboBox.FindStringExact(searchText);

                // An existing entry is moved to the top rather than duplicated. The Text is set
                // again because removing the matching item can clear what is typed.
                if (itemIndex >= 0) ///<Summary>The text has been found. It should be removed from the list.</Summary>
                {
                    searchtoolStripComboBox.Items.RemoveAt(itemIndex);
                    searchtoolStripComboBox.Text = searchText;
                }

                searchtoolStripComboBox.Items.Insert(0, searchText);

                // The most-recent list holds at most 40 entries; the oldest is dropped when the
                // 41st is added.
                if (searchtoolStripComboBox.Items.Count > 40)
                {
                    searchtoolStripComboBox.Items.RemoveAt(searchtoolStripComboBox.Items.Count - 1);
                }

                string[] itemToSave = new string[searchtoolStripComboBox.Items.Count];
                searchtoolStripComboBox.Items.CopyTo(itemToSave, 0);
                // The whole list is saved on every search and reloaded in MainForm_Load.
                VGApplicationStorage.SetValue(SEARCHLISTITEMS, itemToSave);

                ///<Summary>
                /// Setup find option.
                ///</Summary>
                FindOptions findOptions = new FindOptions();
                // The search ignores case, treats the text as a regular expression and matches any
                // word. ExcludeCurrentNode makes repeated Next or Previous searches move on from
                // the current hit.
                findOptions.SearchOption = TreeSearchOption.IgnoreCase +
                                            TreeSearchOption.RegularExpression +
                                            TreeSearchOption.ContainsAnyWord;
                findOptions.ExcludeCurrentNode = true;


                // Text starting with '{' is matched only against the Id property.
                if (searchText[0] == '{') ///<Summary>Search the text which is the first Id.</Summary>
                {
                    findOptions.PropertyNames = new string[] { "Id" };
                }

                Node foundNode;

                ///<Summary>
                /// Find things.
                ///</Summary>
                if (next)
                {
                    foundNode = mainUserControl.FindNext(searchText, findOptions);
                }
                else
                {
                    foundNode = mainUserControl.FindPrevious(searchText, findOptions);
                }

                ///<Summary>
                /// Search text is not found.
                ///</Summary>
                if (foundNode == null)
                {
                    searchtoolStripComboBox.Focus();
                    return;
                }
            }
        }

        private void previousSearchToolStripButton_Click(object sender, EventArgs e)
        {
            Find(false);
        }

        private void nextSearchToolStripButton_Click(object sender, EventArgs e)
        {
            Find(true);
        }

        private void searchtoolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Find(true);
            }
        }

        private void nextSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (searchtoolStripComboBox.Text.Trim().Length == 0)
            {
                searchtoolStripComboBox.Focus();
                return;
            }

            Find(true);
        }

        private void previousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (searchtoolStripComboBox.Text.Trim().Length == 0)
            {
                searchtoolStripComboBox.Focus();
                return;
            }

            Find(false);
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            searchtoolStripComboBox.Focus();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainUserControl.RefreshCurrentRepository();
        }

        /// <summary>
        /// Called when the form is loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The stored value is cast directly to string[], so it must be the array written by
            // Find.
            string[] searchItems = (string[])VGApplicationStorage.GetValue(SEARCHLISTITEMS);

            if (searchItems != null && searchItems.Length > 0)
            {
                searchtoolStripComboBox.Items.AddRange(searchItems);
            }

            // Position and size are restored on load and saved in MainForm_FormClosing.
            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }

        /// <summary>
        /// Called when user click to the back icon.
        /// </summary>
        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Back moves toward older entries, which are at higher indexes. It stops at the last
            // entry.
            if (nodeHistory.Count == 0 ||
                historyIndex >= nodeHistory.Count - 1)
            {
                backToolStripMenuItem.Enabled = false;
                return;
            }

            historyIndex++;
            nodeHistory[historyIndex].SelectNode();

            RefreshNavigationButton();
        }

        /// <summary>
        /// Called when user click to the forward icon.
        /// </summary>
        private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forward moves toward newer entries, which are at lower indexes. It stops at index 0.
            if (nodeHistory.Count == 0 ||
                historyIndex <= 0)
            {
                backToolStripMenuItem.Enabled = false;
                return;
            }

            historyIndex--;
            nodeHistory[historyIndex].SelectNode();

            RefreshNavigationButton();
        }

        /// <summary>
        /// Refreshes the navigation button.
        /// </summary>
        private void RefreshNavigationButton()
        {
            ///<Note>
            /// Update the SplitButton
            ///</Note>
            if (historyIndex > nodeHistory.Count - 1)
            {
                historyIndex = nodeHistory.Count - 1;
            }

            ///<Note>
            /// Disable to button.
            ///</Note>
            backToolStripMenuItem.Enabled = (historyIndex >= 0 &&
                historyIndex < nodeHistory.Count - 1);

            forwardToolStripMenuItem.Enabled = (historyIndex > 0 &&
                nodeHistory.Count > 1);

            ///<Note>
            /// Update the history of the button which is used for navigating, .
            ///</Note>
            for (int i = 0; i < backToolStripMenuItem.DropDownItems.Count; i++)
            {
                if (historyIndex + i + 1 < nodeHistory.Count)
                {
                    Node node = nodeHistory[historyIndex + i + 1];
                    if (node.IsDisposed)
                    {
                        backToolStripMenuItem.DropDownItems[i].Tag = null;
                    }
                    else
                    {
                        // A WeakReference is used so that a menu tag never keeps a removed tree
                        // node alive. Disposed nodes get a null tag, which hides their slot when
                        // the menu opens.
                        backToolStripMenuItem.DropDownItems[i].Tag = new WeakReference(node);
                    }
                }
                else
                {
                    backToolStripMenuItem.DropDownItems[i].Tag = null;
                }
            }

            for (int i = 0; i < forwardToolStripMenuItem.DropDownItems.Count; i++)
            {
                // Forward slot i maps to the entry i+1 steps newer. At index 2, slots 0 and 1 map
                // to entries 1 and 0, and the remaining slots get null.
                int j = historyIndex - 1 - i;

                if (j >= 0 && nodeHistory.Count > 0)
                {
                    Node node = nodeHistory[j];
                    if (node.IsDisposed)
                    {
                        forwardToolStripMenuItem.DropDownItems[i].Tag = null;
                    }
                    else
                    {
                        forwardToolStripMenuItem.DropDownItems[i].Tag = new WeakReference(node);
                    }
                }
                else
                {
                    forwardToolStripMenuItem.DropDownItems[i].Tag = null;
                }
            }
        }

        /// <summary>
        /// Called when the menu item is selected.
        /// </summary>
        private void navigateItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            WeakReference weak = (WeakReference)item.Tag;

            if (weak != null && weak.IsAlive)
            {
                Node node = ((Node)weak.Target);
                if (node.IsVisible && !node.IsDisposed)
                {
                    ToolStripSplitButton dropDown = (ToolStripSplitButton)item.OwnerItem;

                    for (int i = 0; i < dropDown.DropDownItems.Count; i++)
                    {
                        if (dropDown.DropDownItems[i] == item)
                        {
                            if (dropDown == backToolStripMenuItem)
                            {
                                // The offset mirrors the slot mapping in RefreshNavigationButton:
                                // back slot i is i+1 steps older, forward slot i is i+1 steps
                                // newer.
                                historyIndex += i + 1;
                            }
                            else
                            {
                                historyIndex -= i + 1;
                            }
                            break;
                        }
                    }

                    ///<Note>
                    /// Keep the index within the history.
                    ///</Note>
                    if (historyIndex > nodeHistory.Count - 1)
                    {
                        historyIndex = nodeHistory.Count - 1;
                    }

                    ///<Summary>
                    /// Select the node.
                    ///</Summary>
                    node.SelectNode();
                }
            }
        }

        /// <summary>
        /// Called when the drop down is opening.
        /// </summary>
        private void historyToolStripSplitButton_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in ((ToolStripSplitButton)sender).DropDownItems)
            {
                Node node = null;
                WeakReference weak = (WeakReference)item.Tag;
                if (weak != null && weak.IsAlive)
                {
                    node = (Node)weak.Target;
                }

                // Slots whose node was collected, disposed or hidden are both hidden and disabled,
                // so a stale entry cannot be clicked.
                bool alive = (node != null && !node.IsDisposed && node.IsVisible);

                item.Visible = alive;
                item.Enabled = alive;

                if (alive)
                {
                    item.Text = node.DisplayName;
                    // The image comes from the tool strip's shared list, which the constructor set
                    // to UINodeFactory.ImageList.
                    item.Image = toolStrip.ImageList.Images[UINodeFactory.GetImageIndex(node)];
                }
            }
        }

        #region INodeToolStripMenuItemContainer Members

        /// <summary>
        /// Registers a menu item created by a Node.
        /// </summary>
        /// <param name="item">The item.</param>
        public void RegisterNodeToolStripMenuItem(ToolStripItem item)
        {
            // These handlers show the item's status bar text while the mouse is over it. The
            // Disposed handler removes them again so the form does not hold rebuilt menu items.
            item.MouseEnter += OnMenuStripItemMouseEnter;
            item.MouseMove += OnMenuStripItemMouseMove;
            item.MouseLeave += OnMenuStripItemMouseLeave;
            item.Disposed += OnMenuStripItemDisposed;
        }

        /// <summary>
        /// Called when the main userControl has registered a toolstripitem.
        /// </summary>
        private void mainUserControl_ToolStripItemRegistered(object sender, ToolStripItemRegisteredEventArgs e)
        {
            RegisterNodeToolStripMenuItem(e.Item);
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void editConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditConfigurationForm form = new EditConfigurationForm();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Called when the action menu is in the process of opening.
        /// </summary>
        private void actionToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The menu is rebuilt each time it opens, so the node items always match the current
            // selection.
            RedrawMenu();
        }

        /// <summary>
        /// Called when form is closing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Called when the file menu is opening.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Add Repository is enabled or disabled each time the File menu opens, based on the
            // user control's current permission.
            addRepositoryToolStripMenuItem.Enabled = mainUserControl.AllowsToEditRepository;
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void addRepositoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainUserControl.AddRepository();
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void visualGuardConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainUserControl.BrowseUrl(SR.RelativeVGWinconsoleHelpUrl);
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void visualGuardWebConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainUserControl.BrowseUrl(SR.RelativeVGWebConsoleHelpUrl);
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void wpfApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativeWpfUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }

        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void powerBuilderApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativePBUrl);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm.ShowException(this, ex, false, true, SR.ErrorWhileOpeningGettingStarted, String.Empty);
            }
        }


        /// <summary>
        /// Called when user selects the equivalent menu item.
        /// </summary>
        private void switchTo32BitsModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The decision is based on the item text set in the constructor. That text must stay
            // equal to the resource string, or neither branch matches.
            if (toolStripMenuItem_switchTo32BitsMode.Text == SR.SwitchTo32BitsMode)
            {
                if (Environment.Is64BitProcess)
                {
                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    // The 32-bit build is expected next to this executable under that file name.
                    // Process.Start throws if it is missing, and in that case the choice is not
                    // saved.
                    startInfo.FileName = Path.Combine(Application.StartupPath, "VisualGuardConsole32.exe");
                    startInfo.UseShellExecute = false;
                    process.StartInfo = startInfo;
                    process.Start();

                    // Wait a while:
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();

                    // The choice is saved only after the new process has started.
                    VGApplicationStorage.SetValue(IS32BITMODE_LASTSELECTEDVALUE, true);

                    // The short sleep and message pumping give the new instance time to start
                    // before this one exits.
                    Thread.Sleep(100);
                    Application.Exit();
                }
            }
            else
                if (Environment.Is64BitProcess == false)
                {
                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Path.Combine(Application.StartupPath, "VisualGuardConsole.exe");
                    startInfo.UseShellExecute = false;
                    process.StartInfo = startInfo;
                    process.Start();

                    // Wait a while:
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();

                    VGApplicationStorage.SetValue(IS32BITMODE_LASTSELECTEDVALUE, false);

                    Thread.Sleep(100);
                    Application.Exit();
                }
        }

        private void powerbuilderDevelopersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mainUserControl.BrowseUrl(SR.RelativePBDeveloperGuidePath);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        private void contactSupportCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor stays for as long as the modal wizard is open, because the using
                // block ends only after ShowDialog returns.
                using (new WaitCursor())
                {
                    ContactSupportWizard wizard = new ContactSupportWizard();
                    // Without a connection the wizard has closed itself while it was made.
                    if (!wizard.IsDisposed)
                    {
                        wizard.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }

        #endregion
    }
    #endregion
}
