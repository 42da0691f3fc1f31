/*
 * Restricts the permission audit list to a single application chosen in a drop-down. Draw fills a
 * combo box with the distinct application names of the current list, sorted, and then restores the
 * last saved choice. Selecting an item stores its name in the shared
 * LastSavedPermissionFilterValues, replaces the predicate and raises PermissionReloadRequired so
 * the caller can call GetFilteredPermissions again. The predicate lives on the instance, so it is
 * kept between Draw calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    public class FilterByApplication : BasePermissionFilterCriteria
    {
        /// <summary>
        /// Default predicate to override.
        /// </summary>
        Predicate<VGPermissionAudit> predicate = x => true;

        /// <summary>
        /// Method to generate the filtered collection of permission.
        /// </summary>
        /// <returns>Returns a collection of VGPermissionAudit.</returns>
        public override List<VGPermissionAudit> GetFilteredPermissions()
        {
            // FindAll returns a new list; until a selection replaces it, the predicate matches
            // every entry.
            return lstPermissions.FindAll(predicate);
        }

        /// <summary>
        /// Method to draw the filter controls
        /// </summary>
        public override void Draw()
        {
            base.Draw();

            ComboBox cboApps = new ComboBox();
            cboApps.DropDownStyle = ComboBoxStyle.DropDownList;
            
            // Distinct runs before OrderBy, so an application with many permissions appears once,
            // sorted by the default string comparison of its name.
            var appNames = lstPermissions.Select(x => x.ApplicationName).Distinct().ToList().OrderBy(x => x);

            foreach (var name in appNames)
            {
                cboApps.Items.Add(name);
            }            
            
            // This is set before the handler is attached, so clearing the selection here does not
            // raise a reload.
            cboApps.SelectedIndex = -1;
            cboApps.SelectedIndexChanged += new EventHandler(cboApps_SelectedIndexChanged);

            pnlParent.Controls.Add(cboApps);
            SetDesignParametersForFilterControl(cboApps);
            cboApps.Show();
            // This runs after the combo box is in the panel, because
            // SetDefaultValueForFilterControl reads it back as pnlParent.Controls[0].
            SetDefaultValueForFilterControl();
        }

        public override void SetDefaultValueForFilterControl()
        {
            try
            {
                ComboBox cbo = pnlParent.Controls[0] as ComboBox;

                // With no applications there is nothing to select, and the predicate is left as it
                // was.
                if (cbo.Items.Count == 0)
                    return;

                if (string.IsNullOrEmpty(lastFilterValues.ApplicationName))
                {
                    // Selecting the first name fires the SelectedIndexChanged handler, which saves
                    // that name, sets the predicate and raises a reload.
                    cbo.SelectedIndex = 0;
                    return;
                }

                if (cbo.Items.Contains(lastFilterValues.ApplicationName))
                {
                    cbo.SelectedItem = lastFilterValues.ApplicationName;
                }
                else
                {
                    // The saved application is not in this list, so nothing is selected and the
                    // filter falls back to matching every permission; the saved name itself is
                    // kept.
                    cbo.SelectedIndex = -1;
                    this.predicate = (x) => true;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
                return;
            }
        }

        private void cboApps_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = pnlParent.Controls[0] as ComboBox;
                if (cbo.SelectedIndex < 0)
                    return;

                var selectedApp = cbo.SelectedItem.ToString();

                lastFilterValues.ApplicationName = selectedApp;

                // The lambda captures the local selectedApp, so each selection builds a new
                // predicate; the == comparison is exact and case-sensitive.
                this.predicate = (x) => x.ApplicationName == selectedApp;

                OnPermissionReloadRequired(e);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
                return;
            }
        }        
    }
}
