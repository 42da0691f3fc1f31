/*
 * Splits the permission audit list into directly assigned or inherited permissions through a
 * two-item combo box. Draw adds the combo box, then SetDefaultValueForFilterControl selects an
 * entry from the saved Inherited flag, which fires the change handler. The handler sets the
 * predicate on IsInherited, writes the choice back to LastSavedPermissionFilterValues and raises
 * PermissionReloadRequired.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    class FilterByInherited : BasePermissionFilterCriteria
    {
        /// <summary>
        /// Default predicate to override.
        /// </summary>
        Predicate<VGPermissionAudit> _predicate = x => true;

        /// <summary>
        /// Method to generate the filtered collection of permission.
        /// </summary>
        /// <returns>Returns a collection of VGPermissionAudit.</returns>
        public override List<VGPermissionAudit> GetFilteredPermissions()
        {
            // FindAll returns a new list; before any selection the predicate keeps every entry.
            return lstPermissions.FindAll(_predicate);
        }

        /// <summary>
        /// Method to draw the filter controls
        /// </summary>
        public override void Draw()
        {
            base.Draw();

            ComboBox cboInherited = new ComboBox();
            cboInherited.DropDownStyle = ComboBoxStyle.DropDownList;

            cboInherited.Items.Add(PermissionResources.Direct);
            cboInherited.Items.Add(PermissionResources.Inherited);
           
            cboInherited.SelectedIndexChanged -= new EventHandler(cboInherited_SelectedIndexChanged);
            cboInherited.SelectedIndexChanged += new EventHandler(cboInherited_SelectedIndexChanged);
            
            SetDesignParametersForFilterControl(cboInherited);
            
            // The control must be added before SetDefaultValueForFilterControl runs, because that
            // method reads the combo box back as pnlParent.Controls[0].
            pnlParent.Controls.Add(cboInherited);

            SetDefaultValueForFilterControl();
        }

        public override void SetDefaultValueForFilterControl()
        {
            ComboBox cbo = pnlParent.Controls[0] as ComboBox;
            if (cbo == null)
                return;

           if(lastFilterValues.Inherited)
           {
               cbo.SelectedItem = PermissionResources.Inherited;
               return;
           }

           // A false Inherited flag, including the default of a new values object, selects Direct,
           // so after Draw the list is already limited to direct permissions.
           cbo.SelectedItem = PermissionResources.Direct;
        }

        private void cboInherited_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = pnlParent.Controls[0] as ComboBox;
                if (cbo.SelectedIndex < 0)
                    return;

                var selectedValue = cbo.SelectedItem.ToString();

                // Any text other than Inherited, which here can only be Direct, produces the
                // direct-only predicate.
                if (selectedValue == PermissionResources.Inherited)
                {
                    this._predicate = (x) => x.IsInherited == true;
                    lastFilterValues.Inherited = true;
                }
                else
                {
                    this._predicate = (x) => x.IsInherited == false;
                    lastFilterValues.Inherited = false;
                }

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
