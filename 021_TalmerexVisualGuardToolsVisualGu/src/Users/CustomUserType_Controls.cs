/*
 * Holds the string names of the user editor's custom layout groups, buttons, labels, text boxes,
 * date pickers, check boxes and images. It also builds names for custom attribute controls, their
 * layout items and layout groups from a fixed prefix. Code that creates or finds these controls by
 * name must use the same strings, so changing a value here changes which control a lookup matches.
 */
using System;
using DevExpress.XtraEditors;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Every field is a plain static string, not const or readonly, and each method only formats a
    /// name from its arguments and ATTR_PROP.
    /// </summary>
    internal class CustomUserType_Controls
    {
        #region Constant definitions

        // Groups
        internal static string GRP_PERSONALINFO = "grpCustomPersonalInfo";
        internal static string GRP_USERACCOUNT = "grpCustomUserAccountInfo";
        internal static string GRP_QUESTANSWER = "grpCustomUserQuestionAnswer";
        internal static string GRP_OTHERDETAILS = "grpCustomUserOtherDetails";

        internal static string GRP_USERPROFILEDETAILS = "grp_userProfileDetails";

        internal static string GRP_GROUPPROFILEDETAILS = "grp_GroupProfileDetails";

        //Buttons

        internal static string BTN_CHANGEPWD = "btnCustomChangePwd";

        internal static string BTN_RESETMSTOTP = "btnResetMSTOTP";

        internal static string BTN_RESETEMAIL = "btnResetEmail";

        internal static string BTN_RESETMOBILE = "btnResetMobile";

		// Labels
        internal static string LBL_TITLE = "lblCustomTitle";
        internal static string LBL_FIRSTNAME = "lblCustomFirstName";
        internal static string LBL_LASTNAME = "lblCustomLastName";
        internal static string LBL_EMAIL = "lblCustomEmail";
        internal static string LBL_DESCRIPTION = "lblCustomDescription";
        internal static string LBL_USERNAME = "lblCustomUserName";
        internal static string LBL_PASSWORD = "lblCustomPassword";
        internal static string LBL_CREATIONDATE = "lblCustomCreationDate";
        internal static string LBL_LASTMODIFICATIONDATE = "lblCustomLastModificationDate";
        internal static string LBL_STARTDATE = "lblCustomStartDate";
        internal static string LBL_ENDDATE = "lblCustomEndDate";
        internal static string LBL_APPROVED = "lblCustomApproved";
        internal static string LBL_LOCKED = "lblCustomLocked";
        internal static string LBL_QUESTION = "lblCustomQuestion";
        internal static string LBL_ANSWER = "lblCustomAnswer";
        internal static string LBL_MUSTCHANGEPWD = "lblCustomMustChangePwd";
        internal static string LBL_RESETPWD = "lblCustomResetPwd";

        //Text Boxes
        internal static string TXT_TITLE = "txtCustomTitle";
        internal static string TXT_FIRSTNAME = "txtCustomFirstName";
        internal static string TXT_LASTNAME = "txtCustomLastName";
        internal static string TXT_EMAIL = "txtCustomEmail";
        internal static string TXT_DESCRIPTION = "txtCustomDescription";
        internal static string TXT_USERNAME = "txtCustomUserName";
        internal static string TXT_PASSWORD = "txtCustomPassword";
        internal static string TXT_QUESTION = "txtCustomQuestion";
        internal static string TXT_ANSWER = "txtCustomAnswer";
        internal static string TXT_MOBILE = "txtMobileNumber";

        //DateTime Pickers
        internal static string DT_CREATIONDATE = "dtCustomCreationDate";
        internal static string DT_LASTMODIFICATIONDATE = "dtCustomLastModificationDate";
        internal static string DT_StartDate = "dtCustomStartDate";
        internal static string DT_EndDate = "dtCustomEndDate";

        internal static string DT_MfASkipUntil = "dtMfASkipUntil";

        //Check Boxes
        internal static string CHK_APPROVED = "chkCustomApproved";
        internal static string CHK_MFAALLOWED = "chkMFAAllowed";

        internal static string CHK_MSTOTPALLOWED = "chkMSTotpAllowed";
        internal static string CHK_LOCKED = "chkCustomLocked";
        internal static string CHK_MUSTCHANGEPASSWORD = "chkCustomMustChangePwd";
        internal static string CHK_RESETPWD = "chkCustomResetPwd";

        //Images
        internal static string IMG_EMAILVALIDATED = "imgEmailValidated";
        internal static string IMG_MOBILEVALIDATED = "imgMobileValidated";


        /// <summary>
        /// Shared prefix of the attribute control names and, behind "Layout_", of their layout item
        /// names, which keeps the two builders below paired: attribute "42" gives "attr_prop_42"
        /// and "Layout_attr_prop_42".
        /// </summary>
        internal static string ATTR_PROP = "attr_prop_";

        internal static string IMG_MSTOTPVALIDATED = "imgMSTOTPValidated";

        #endregion

        //used for new custom attrs

        internal static string GetAttributePropControlName(string propertyName, string attributeId)
        {
            // The name is built from ATTR_PROP and attributeId alone. A null attributeId formats
            // as empty text, giving just "attr_prop_".
            return string.Format("{0}{1}", ATTR_PROP, attributeId);
        }
        internal static string GetAttributePropLayoutItemName(string propertyName, string attributeId)
        {
            // Mirrors the control name with a "Layout_" prefix, again from attributeId alone, so a
            // layout item can be found from the same id used for its control.
            return string.Format("Layout_{0}{1}", ATTR_PROP, attributeId);
        }

        internal static string GetLayoutGroupItemName(string groupName)
        {
            // Null and empty group names all map to the same "Group " (with a trailing space),
            // while "Personal" becomes "LayoutGroup_Personal". Several unnamed groups therefore
            // share one name.
            if ((string.IsNullOrEmpty(groupName)))
                return "Group ";
            else
                return string.Format("LayoutGroup_{0}", groupName);
        }
    }
}
