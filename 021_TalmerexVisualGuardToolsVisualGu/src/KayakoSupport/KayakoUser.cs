/*
 * Serializable record of a help desk user's id, company, email, full name and password, filled by
 * GetRegisteredUser or supplied to RegisterNewUser.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{

    #region Serializing an Object..
    [Serializable]
    public class KayakoUser
    {
        public String UserID { get; set; }
        public String CompanyName { get; set; }
        public String EmailAddres { get; set; }
        public String FullName { get; set; }
        public String Password { get; set; }
    }
    #endregion

}
