/*
 * Builds the list of user search criteria and creates the object that runs each one.
 * FillSearchCriteria binds a combo box to fixed criteria taken from the enum. For non-file
 * repositories it also adds one entry per searchable profile attribute, and each such entry
 * carries the attribute object. CreateSearchCriteria turns a chosen enum value (plus that
 * attribute, for profile searches) into a concrete criterion wired to the panel, the runtime and
 * the shared last-searched-values object. GetDescription supplies the display text for both paths.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CraftSystem.Security;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Classe permettant de créer les critères de recherche d'utilisateurs
    /// </summary>
    public class SearchFactory
    {
        #region Enum SearchCriterias

        /// <summary>
        /// Declaration order sets the order of the fixed entries in the combo box, and each value's
        /// integer becomes that entry's Id.
        /// </summary>
        public enum SearchCriterias
        {
            AllUsers,
            UserLogon,
            FirstName,
            LastName,
            EmailAddress,
            AuthenticationType,
            LockedUnlocked,
            ApprovedPending,
            Group,
            GroupAndDescendents,
            ProfileAttribute,
            InActiveUsersByLastActivityDate
        }
        #endregion

        public SearchFactory()
        {
        }

        /// <summary>
        /// Fixed entries come first, then the dynamic profile-attribute entries. The combo box
        /// shows DisplayName and uses Id as its value, which is the enum's int for fixed entries
        /// and the attribute id for dynamic ones.
        /// </summary>
        internal static void FillSearchCriteria(ComboBox cboSearchCriteria, VGSecurityRuntime runtime)
        {
            List<UserSearchCriteriaItem> lstSearchCriteria = new List<UserSearchCriteriaItem>();
            
            UserSearchCriteriaItem objCriteriaItem = null;


            Array tabSearchCriterias = Enum.GetValues(typeof (SearchCriterias));

            // The repository kind is decided by comparing the runtime type name of RepositoryData
            // with this exact string.
            bool isXmlRepositoryData = runtime.RepositoryData.GetType().Name == "VGFileRepositoryData";

            foreach (SearchCriterias criteria in tabSearchCriterias)
            {
                // ProfileAttribute has no single fixed entry; instead it gets one entry per
                // attribute further down.
                if (criteria == SearchFactory.SearchCriterias.ProfileAttribute)continue;//Donnes dynamiques.

                // For a file repository the fixed list has nine entries: the twelve enum values
                // minus ProfileAttribute, FirstName and LastName.
                if (isXmlRepositoryData && (criteria == SearchFactory.SearchCriterias.FirstName 
                    || criteria == SearchFactory.SearchCriterias.LastName))
                    continue;

                objCriteriaItem = new UserSearchCriteriaItem();
                objCriteriaItem.IsStatic = true;
                objCriteriaItem.Id = (int) criteria;
                objCriteriaItem.DisplayName = GetDescription(criteria);
                objCriteriaItem.SearchCriteria = criteria;
                lstSearchCriteria.Add(objCriteriaItem);
            }


            // The same type-name test gates the dynamic entries, so a file repository offers no
            // profile-attribute searches.
            if (runtime.RepositoryData.GetType().Name != "VGFileRepositoryData")
            {//Ajout des critres sur prodile attribute.

                // Attributes are grouped by GroupName in order of first appearance, and each group
                // is then sorted by ViewOrder, so the entries of one group stay together.
                var groupedAttribute = from att in runtime.Profile.GetAllSearchableProfileAttributes()
                            group att by att.GroupName;

                foreach (var grp in groupedAttribute)
                {
                    var grpAttributeOrdered =
                        from att in grp.ToList()
                        orderby att.ViewOrder
                        select att;


                    foreach (var att in grpAttributeOrdered)
                    {
                        // First-name and last-name attributes are skipped here because the fixed
                        // FirstName and LastName entries already cover them.
                        if (att.Id == VGSecurityAdministrationBase.FirstNameAttribute || att.Id 
                            == VGSecurityAdministrationBase.LastNameAttribute)
                            continue;

                        objCriteriaItem = new UserSearchCriteriaItem();
                        objCriteriaItem.IsStatic = false;
                        objCriteriaItem.Id = att.Id;
                        string strCriteriaName = string.Empty;
                        // An attribute with no group is shown as the Attribute label, a colon and
                        // its name. Otherwise the SearchByProfileAttribute format receives the
                        // group key and the attribute name, and GetDescription returns that text
                        // unchanged.
                        if (string.IsNullOrEmpty(grp.Key))
                        {
                            strCriteriaName = string.Format("{0} : {1}", SearchUserResource.Attribute, att.DisplayName);
                        }
                        else
                        {
                            strCriteriaName = GetDescription(SearchCriterias.ProfileAttribute, string.Format(
                                SearchUserResource.SearchByProfileAttribute, grp.Key.ToString(), att.DisplayName));
                        }

                        objCriteriaItem.DisplayName = strCriteriaName;
                        objCriteriaItem.SearchCriteria = SearchCriterias.ProfileAttribute;
                        // The attribute object is kept here so that it can later be passed to
                        // CreateSearchCriteria as dataValue for a profile-attribute search.
                        objCriteriaItem.ItemValue = att;
                        lstSearchCriteria.Add(objCriteriaItem);
                    }
                }
            }

            // Assigning DataSource binds the combo box to this list and replaces any items it
            // showed before.
            cboSearchCriteria.DataSource = lstSearchCriteria;
            cboSearchCriteria.DisplayMember = "DisplayName";
            cboSearchCriteria.ValueMember = "Id";
        }

        /// <summary>
        /// The panel is optional: when pnl is null, no parent panel is set. For ProfileAttribute,
        /// dataValue must be a VGProfileAttribute or the cast throws; the other criteria ignore it.
        /// </summary>
        internal static BaseSearchCriteria CreateSearchCriteria(SearchCriterias type, FlowLayoutPanel pnl, 
                                                                    VGSecurityRuntime runtime, object dataValue, 
                                                                    LastUserSearchValues objLastsearchedValues)
        {

            BaseSearchCriteria objSearchCriteria = null;
            switch (type)
            {
                case SearchCriterias.AllUsers:
                    objSearchCriteria = new SearchAllUsers();
                    break;
                case SearchCriterias.ApprovedPending:
                    objSearchCriteria = new SearchByApprovedPending();
                    break;
                case SearchCriterias.AuthenticationType:
                    objSearchCriteria = new SearchByAuthenticationType();
                    break;
                case SearchCriterias.EmailAddress:
                    objSearchCriteria = new SearchByEmailAddress();
                    break;
                case SearchCriterias.Group:
                    objSearchCriteria = new SearchByGroup();
                    break;
                case SearchCriterias.GroupAndDescendents:
                    objSearchCriteria = new SearchByGroupAndDescendents();
                    break;
                case SearchCriterias.LastName:
                    objSearchCriteria = new SearchByLastName();
                    break;
                case SearchCriterias.FirstName:
                    objSearchCriteria = new SearchByFirstName();
                    break;
                case SearchCriterias.LockedUnlocked:
                    objSearchCriteria = new SearchByLockedUnlocked();
                    break;
                case SearchCriterias.UserLogon:
                    objSearchCriteria = new SearchByUserLogon();
                    break;
                case SearchCriterias.ProfileAttribute:
                    objSearchCriteria = new SearchByProfileAttribute((VGProfileAttribute)dataValue);
                    break;
                case SearchCriterias.InActiveUsersByLastActivityDate:
                    objSearchCriteria = new SearchInActiveUsersByLastActivityDate();
                    break;
            }

            if (pnl != null)
            {
                objSearchCriteria.SetParentPanel(pnl);
            }

            objSearchCriteria.SetRuntime(runtime);
            objSearchCriteria.SetLastSearchedValuesObject(objLastsearchedValues);
            // The chosen criterion is recorded on the shared object, alongside the values that
            // each Search call saves there.
            objSearchCriteria.objLastSearchedValue.LastSearchBy = type;
            return objSearchCriteria;
        }

        /// <summary>
        /// Builds a fixed entry for one enum value the same way FillSearchCriteria does, but
        /// without any repository check.
        /// </summary>
        internal static UserSearchCriteriaItem GetSearchCriteriaItemByCriteriaEnum(SearchCriterias criteria)
        {
            UserSearchCriteriaItem objItem = new UserSearchCriteriaItem();
            objItem.IsStatic = true;
            objItem.SearchCriteria = criteria;
            objItem.Id = (int)criteria;
            objItem.DisplayName = GetDescription(criteria);
            return objItem;
        }


        /// <summary>
        /// Maps a criterion to its resource text. searchCriteriaItem is used only for
        /// ProfileAttribute, which returns null if no text was given. Values not listed fall back
        /// to the all-users text.
        /// </summary>
        private static string GetDescription(SearchCriterias criteria, string searchCriteriaItem = null)
		{
			string strDescription = string.Empty;
			switch (criteria)
			{
				case SearchCriterias.AllUsers:
					strDescription = SearchUserResource.SearchByAllUsers;
					break;
				case SearchCriterias.ApprovedPending:
					strDescription = SearchUserResource.SearchByApprovedUnapproved;
					break;
				case SearchCriterias.AuthenticationType:
					strDescription = SearchUserResource.SearchByAuthenticationType;
					break;
				case SearchCriterias.EmailAddress:
					strDescription = SearchUserResource.SearchByEmailAddress;
					break;
				case SearchCriterias.Group:
					strDescription = SearchUserResource.SearchByGroup;
					break;
				case SearchCriterias.GroupAndDescendents:
					strDescription = SearchUserResource.SearchByGroupAndChilds;
					break;
				case SearchCriterias.LastName:
					strDescription = SearchUserResource.SearchByLastName;
					break;
				case SearchCriterias.FirstName:
					strDescription = SearchUserResource.SearchByFirstName;
					break;
				case SearchCriterias.LockedUnlocked:
					strDescription = SearchUserResource.SearchByLockedUnlcoked;
					break;
				case SearchCriterias.UserLogon:
                    strDescription = SearchUserResource.SearchByUserLogon;
					break;
                case SearchCriterias.ProfileAttribute:
                    strDescription = searchCriteriaItem;
                    break;
                case SearchCriterias.InActiveUsersByLastActivityDate:
                    strDescription = SearchUserResource.SearchByLastActivityDate;
                    break;
                default:
                    strDescription = SearchUserResource.SearchByAllUsers;
                    break;
			}
            return strDescription;
		}


    }
}
