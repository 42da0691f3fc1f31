/*
 * Holds a user's selected roles, plus the application and shared roles to grant or revoke, each
 * keyed by string. ToString turns the selected roles into one display line, and uses Runtime to
 * add the application name in front of each non-shared role. DeepCopy clones the whole object by
 * binary serialization, and Dispose sets all three dictionaries to null. The grant and revoke
 * events let listeners react to role changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    [Serializable()]
    class VGUserRoles : IDisposable
    {
        /// <summary>
        /// This must be set before ToString is called on an object that has non-shared roles,
        /// because it is used to look up their applications.
        /// </summary>
        internal VGSecurityRuntime Runtime;
        internal event VGUserRolesEventHandler RoleGranted;
        internal event VGUserRolesEventHandler RoleRevoked;
        internal string UserID { set; get; }
        private Dictionary<string, RoleEntity> _lstSharedRolesToGrantRevoke = new Dictionary<string, RoleEntity>();
        /// <summary>
        /// The setter accepts null, so code that uses the grant/revoke dictionaries cannot assume
        /// they exist.
        /// </summary>
        internal Dictionary<string, RoleEntity> lstSharedRolesToGrantRevoke
        {
            get { return _lstSharedRolesToGrantRevoke; }
            set { _lstSharedRolesToGrantRevoke = value; }
        }

        private Dictionary<string, RoleEntity> _lstApplicationRolesToGrantRevoke = new Dictionary<string, RoleEntity>();
        internal Dictionary<string, RoleEntity> lstApplicationRolesToGrantRevoke
        {
            get { return _lstApplicationRolesToGrantRevoke; }
            set { _lstApplicationRolesToGrantRevoke = value; }
        }

        private Dictionary<string, VGRole> _lstSelectedRolesForUser = new Dictionary<string, VGRole>();
        internal Dictionary<string, VGRole> lstSelectedRolesForUser
        {
            get { return _lstSelectedRolesForUser; }
            set { _lstSelectedRolesForUser = value; }
        }

        public VGUserRoles()
        {
        }

        public VGUserRoles(Dictionary<string, VGRole> objlstSelectedRoles)
        {
            // The dictionary passed in is stored as is, not copied, so the caller and this object
            // share it.
            lstSelectedRolesForUser = objlstSelectedRoles;
        }

        public VGUserRoles(Dictionary<string, VGRole> objlstSelectedRoles, Dictionary<string, RoleEntity> objAppRolesToGrantRevoke, Dictionary<string, RoleEntity> objSharedRolesToGrantRevoke)
        {
            lstSelectedRolesForUser = objlstSelectedRoles;
            lstApplicationRolesToGrantRevoke = objAppRolesToGrantRevoke;
            lstSharedRolesToGrantRevoke = objSharedRolesToGrantRevoke;
        }
        public override string ToString()
        {
            // After Dispose the dictionary is null, so a disposed object also displays as none.
            if (lstSelectedRolesForUser == null || lstSelectedRolesForUser.Count == 0)
            {
                return SR.NoneText;
            }

            StringBuilder s = new StringBuilder();
            foreach (VGRole r in lstSelectedRolesForUser.Values)
            {
                if (!r.IsSharedRole)
                {
                    // A role whose application is not found is listed by name alone, without any
                    // prefix.
                    VGApplication app = Runtime.Application.GetApplication(r.ApplicationId);
                    if (app != null)
                    {
                        s.Append(app.Name.ToString());
                        s.Append('.');
                    }
                }

                s.Append(r.Name);
                s.Append(',');
            }
            if (s.Length > 0)
            {
                // Removes the trailing comma: roles R1 in application Sales and shared role Admins
                // give "Sales.R1,Admins".
                s.Remove(s.Length - 1, 1);
            }

            return SR.UserRolesPropertyText(s);
        }

        /// <summary>
        /// Creates a clone of VGUserRoles
        /// </summary>
        /// <returns></returns>
        public VGUserRoles DeepCopy()
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter;
            formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Every field goes through the formatter, including Runtime and any handlers attached
            // to the two events. Each of them must be serializable, or Serialize throws.
            formatter.Serialize(stream, this);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            VGUserRoles newObject = (VGUserRoles)formatter.Deserialize(stream);
            stream.Close();
            return newObject;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of the managed resources.
            Dispose(true);

            // Take this object off the finalization queue,
            // so it won't be finalized.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Free resources taken by this object.
        /// </summary>
        /// <param name="disposing">
        /// True when disposing is called by the user (main thread), false if it is called by the garbage collector 
        /// on a secondary thread to free memory used by the object after it has been released.
        /// </param>
        private void Dispose(bool disposing)
        {
            // The disposing flag is ignored, so the finalizer and Dispose both clear the same
            // three references.
            lstApplicationRolesToGrantRevoke = null;
            lstSelectedRolesForUser = null;
            lstSharedRolesToGrantRevoke = null;

        }

        ~VGUserRoles()
        {
            Dispose(false);
        }

        #endregion
    }
}
