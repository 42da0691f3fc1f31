/*
 * Edits an SQL Server connection string in a modal dialog opened from a property grid. EditValue
 * decrypts the stored string into a dictionary, passes it through ChangeCredentials with a null
 * user and password, and shows the rebuilt text in EditSQLServerConnectionStringForm. When the
 * user confirms, the user id and password are each passed through EncryptValue before the string
 * is rebuilt and returned.
 */
#region Talmerex.VisualGuard.Tools.VisualGuardConsole namespace declaration
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
#endregion
{
    #region Namespaces
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Database;
    using Talmerex.VisualGuard.Security.EntLib.Configuration;
    using Talmerex.VisualGuard.Security.Repository.Configuration;
    using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
    #endregion

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class VGSQLServerConnectionStringEditor : UITypeEditor
    {
        #region Methods
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWin32Window Owner = null;
            EditSQLServerConnectionStringForm EditForm;

            // Without a provider or an IUIService, Owner stays null and the dialog opens with no
            // explicit owner window.
            if (provider != null)
            {
                IUIService UIService = (IUIService)provider.GetService(typeof(IUIService));
                if (UIService != null)
                {
                    Owner = UIService.GetDialogOwnerWindow();
                }
            }

            EditForm = new EditSQLServerConnectionStringForm();

            // parse the current value and decode the credentials (if any)
            string str = value as string;
            // A null or non-string value is treated as empty, so parsing is skipped and the form
            // opens blank.
            if (str == null)
            {
                str = string.Empty;
            }

            if (str.Length > 0)
            {
                IDictionary Dict = VGDatabaseHelper.ParseAndUncryptConnectionString(str);
                VGDatabaseHelper.ChangeCredentials(Dict, null, null, false);
                str = VGDatabaseHelper.BuildConnectionString(Dict);
            }

            EditForm.ConnectionString = str;
            if (EditForm.ShowDialog(Owner) == DialogResult.OK)
            {
                // On OK the form text is parsed with ParseConnectionString, not the decrypting
                // parser. The user id and password it holds are then each passed through
                // EncryptValue and put back with ChangeCredentials.
                IDictionary Dict = VGDatabaseHelper.ParseConnectionString(EditForm.ConnectionString);
                // Uncrypt credentials from this dict
                string uid, pwd;
                VGDatabaseHelper.GetCredentials(Dict, out uid, out pwd);
                // Now, encrypt the credentials inside the connection string
                VGDatabaseHelper.ChangeCredentials(Dict, VGDatabaseHelper.EncryptValue(uid), VGDatabaseHelper.EncryptValue(pwd), false);
                return VGDatabaseHelper.BuildConnectionString(Dict);
            }
            // Cancelling returns the original object unchanged, not the decrypted text shown in
            // the form.
            return value;
        }

        /// <summary>
        /// Modal makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
