/*
 * Keeps the values of the most recent user search so that each search criterion can show them
 * again when its controls are redrawn. The search classes write these fields after a search and
 * read them back when they build their input controls. ClearValues resets everything to its
 * default. AuthenticationMode and InActiveUsersSinceDate fill themselves in on first read, so a
 * reader never gets null or DateTime.MinValue from them.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    class LastUserSearchValues
    {
        private AuthenticationTypeSearchItem authenticationMode; 
        /// <summary>
        /// Last searches for profile attributes, keyed by attribute id. There is one entry per
        /// attribute, so a new search on the same attribute overwrites its entry instead of adding
        /// a second one.
        /// </summary>
        private Dictionary<Guid, LastSearchedProfileAttributeInformation> _lstSearchedProfileAttributes = new Dictionary<Guid, LastSearchedProfileAttributeInformation>();
        private DateTime _inActiveUsersSinceDate = DateTime.MinValue;

        public SearchFactory.SearchCriterias LastSearchBy { get; set; }
        public Boolean? IsApproved { get; set; }
        public Boolean? IsLocked { get; set; }
        public AuthenticationTypeSearchItem AuthenticationMode
        {
            get
            {
                // A mode that was never set, or was set to null, is replaced by a None mode with
                // empty text, so callers always get an object back.
                if(authenticationMode == null)
                    authenticationMode = new AuthenticationTypeSearchItem(VGAuthenticationMode.None, "");

                return authenticationMode;
            }
            set
            {
                authenticationMode = value; 
            }
        }
        public String EmailAddress { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String UserName { get; set; }
        public String StringSearchCriteriaItem { get; set; }
        public VGGroup LastSelectedGroup { get; set; }
        public String ProfileAttributeValue { get; set; }
        public DateTime InActiveUsersSinceDate
        {
            get
            {
                // MinValue means "not yet set". The first read then stores today's date at
                // midnight, minus one year.
                if (_inActiveUsersSinceDate == DateTime.MinValue)
                {
                    _inActiveUsersSinceDate = DateTime.Now.Date;
                    _inActiveUsersSinceDate = _inActiveUsersSinceDate.AddYears(-1);
                }
                return _inActiveUsersSinceDate;
            }
            set { _inActiveUsersSinceDate = value; }
        }
        internal Dictionary<Guid, LastSearchedProfileAttributeInformation> LstSearchedProfileAttributes
        {
            get { return _lstSearchedProfileAttributes; }
            set { _lstSearchedProfileAttributes = value; }
        }

        /// <summary>
        /// Clears all the stored search values and set then to default values
        /// </summary>
        public void ClearValues()
        {
            this.AuthenticationMode = new AuthenticationTypeSearchItem(VGAuthenticationMode.None, "");
            this.EmailAddress = String.Empty;
            this.IsLocked = null;
            this.IsApproved = null;
            this.LastName = String.Empty;
            this.FirstName = String.Empty;
            this.LastSearchBy = SearchFactory.SearchCriterias.AllUsers;
            this.UserName = String.Empty;
            this.LastSelectedGroup = null;
            this.ProfileAttributeValue = String.Empty;
            // This default differs from the getter's default: it is three months back from now
            // with the time of day kept, while a value that was never set reads as one year back
            // at midnight.
            this.InActiveUsersSinceDate = DateTime.Now.AddMonths(-3);
            // A new dictionary is assigned rather than clearing the old one, so any code still
            // holding the old dictionary keeps its entries.
            this.LstSearchedProfileAttributes = new Dictionary<Guid, LastSearchedProfileAttributeInformation>();
        }


    }
}
