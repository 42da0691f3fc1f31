/*
 * Wraps a group friendly-name setting together with its repository node so a list or combo box can
 * show it through ToString. The text is the GroupKey name when no setting exists, the display-type
 * string for any non-profile-attribute type, and for a profile attribute the type followed by the
 * attribute's display name. Attributes are fetched from the repository runtime once and cached,
 * and an id missing from the cache triggers one refetch.
 */
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
        #region Class VGGroupFriendlyNameInformationUI
    /// <summary>
    /// For internal use only
    /// </summary>
        public sealed class VGGroupFriendlyNameInformationUI
        {
            public VGGroupFriendlyNameInformationUI(VGGroupFriendlyInfo groupDisplayInfo, RepositoryNode repository)
            {
                _repository = repository;
                _groupFriendlyInfo = groupDisplayInfo;
            }

            public RepositoryNode _repository;
            public VGGroupFriendlyInfo _groupFriendlyInfo;
            public VGGroupProfileAttribute _groupProfileAttribute;
            
            /// <summary>
            /// overriden ToString method
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // An empty string is returned for a profile attribute with an empty id, or with an
                // id still not found after refetching.
                string groupDisplayString = string.Empty;
                
                if (_groupFriendlyInfo == null)
                {
                    groupDisplayString = VGGroupFriendlyType.GroupKey.ToString();
                }
                else if(_groupFriendlyInfo.GroupFriendlyType != VGGroupFriendlyType.ProfileAttribute)
                {
                    groupDisplayString = ucSelectGroupDisplayInformation.GetDisplayType_String(_groupFriendlyInfo.GroupFriendlyType);
                }
                else if (_groupFriendlyInfo.GroupAttributeId != Guid.Empty)
                {
                    // A cache miss reloads the whole attribute list and searches again, so
                    // attributes added after the first load are still found.
                    VGGroupProfileAttribute ua = lstAttributes.Find(x => x.Id == _groupFriendlyInfo.GroupAttributeId);

                    if (ua == null)
                    {
                        lstAttributes = _repository.Runtime.Groups.GetAllProfileAttributes(0, Int32.MaxValue);
                        ua = lstAttributes.Find(x => x.Id == _groupFriendlyInfo.GroupAttributeId);
                    }

                    if (ua != null)
                    {
                        // For example, an attribute with display name "Region" yields
                        // "ProfileAttribute (Region)".
                        groupDisplayString = string.Format("{0} ({1})", _groupFriendlyInfo.GroupFriendlyType.ToString(), ua.DisplayName);
                    }
                }

                return groupDisplayString;
            }
            
            private List<VGGroupProfileAttribute> _lstAttributes;
            /// <summary>
            /// Loads the group profile attributes through the repository runtime on first access;
            /// later reads reuse the list until it is replaced through the setter.
            /// </summary>
            private List<VGGroupProfileAttribute> lstAttributes
            {
                get
                {
                    if (_lstAttributes == null)
                    {
                        _lstAttributes = _repository.Runtime.Groups.GetAllProfileAttributes(0, Int32.MaxValue);
                    }

                    return _lstAttributes;
                }
                set { _lstAttributes = value; }
            }
        } 
        #endregion

}
