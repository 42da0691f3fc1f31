/*
 * Hands out one lazily created filter object per FilterPermissionType and connects it to a panel,
 * the audit list and the saved filter values. Each instance is cached in a field, so repeated
 * requests for the same type return the same object with its current predicate.
 * IsPermissionFilterExists reports whether a type has been requested yet without creating it.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    class FilterPermissionFactory
    {
        #region Get the individual Filtes Object based on the type

        FilterByDisplayAll _filterByDisplayAll;
        FilterByApplication _filterByApplication;
        FilterByGrantedTo _filterByGrantedTo;
        FilterByInherited _filterByInherited;

        /// <summary>
        /// Method to check whether a filter already exists
        /// </summary>
        /// <param name="filterType"></param>
        /// <returns></returns>
        internal bool IsPermissionFilterExists(FilterPermissionType filterType)
        {
            // The backing fields are read rather than the properties, so this check never creates
            // a filter.
            switch (filterType)
            {
                case FilterPermissionType.All:
                    return _filterByDisplayAll != null;
                case FilterPermissionType.ByApplication:
                    return _filterByApplication != null;
                case FilterPermissionType.ByGrantedTo:
                    return _filterByGrantedTo != null;
                case FilterPermissionType.ByInherited:
                    return _filterByInherited != null;
            }

            // Any FilterPermissionType not listed above counts as not existing.
            return false;
        }

        internal BasePermissionFilterCriteria GetPermissionFilterObject(FilterPermissionType filterType,
            FlowLayoutPanel pnl, List<VGPermissionAudit> lstPermissions , LastSavedPermissionFilterValues lastPermissionFilterValues)
        {
            BasePermissionFilterCriteria selectedFilterObject = null;

            // The properties create the filter on first use; a type not listed leaves
            // selectedFilterObject null, so callers that pass a panel must use one of these four
            // types.
            switch (filterType)
            {
                case FilterPermissionType.All:
                    selectedFilterObject =  filterByDisplayAll;
                    break;
                case FilterPermissionType.ByApplication:
                    selectedFilterObject = filterByApplication;
                    break;
                case FilterPermissionType.ByGrantedTo:
                    selectedFilterObject = filterByGrantedTo;
                    break;
                case FilterPermissionType.ByInherited:
                    selectedFilterObject = filterByInherited;
                    break;
            }

            // With a null panel the cached filter is returned untouched, keeping its previous
            // panel, list and saved values.
            if (pnl != null)
            {
                // The three setters must run before Draw. Draw clears and refills pnlParent, reads
                // lstPermissions for its choices, and calls SetDefaultValueForFilterControl, which
                // reads lastFilterValues.
                selectedFilterObject.SetParentPanel(pnl);
                selectedFilterObject.SetLastSelectedValues(lastPermissionFilterValues);
                selectedFilterObject.SetPermissionAuditSource(lstPermissions);
                selectedFilterObject.Draw();
            }
            
            return selectedFilterObject;
        }
        
        /// <summary>
        /// Each property below follows the same pattern: it creates the filter on the first get and
        /// returns the cached instance afterwards.
        /// </summary>
        internal FilterByDisplayAll filterByDisplayAll
        {
            get{
                if (_filterByDisplayAll == null)
                {
                    _filterByDisplayAll = new FilterByDisplayAll();
                }
                return _filterByDisplayAll;
            }
        }

        internal FilterByApplication filterByApplication
        {
            get
            {
                if (_filterByApplication==null)
                {
                    _filterByApplication = new FilterByApplication();
                }
                return _filterByApplication;
            }
        }

        internal FilterByGrantedTo filterByGrantedTo
        {
            get
            {
                if (_filterByGrantedTo == null)
                {
                    _filterByGrantedTo = new FilterByGrantedTo();
                }
                return _filterByGrantedTo;
            }
        }

        internal FilterByInherited filterByInherited
        {
            get
            {
                if (_filterByInherited == null)
                {
                    _filterByInherited = new FilterByInherited();
                }
                return _filterByInherited;
            }
        }

        #endregion
    }
}
