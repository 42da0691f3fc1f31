/*
 * Constant texts for the framework's menus, status bar hints, name validation errors and the
 * buttons and captions of its dialogs. Entries holding {0} or {1} are composite format strings, so
 * whoever shows them must supply the matching arguments. Being internal const, the values are
 * compiled into each use within the assembly.
 */
namespace Talmerex.VisualGuard.Common.UI.Properties
{
    /// <summary>
    /// Texts of the framework's own menus and dialogs.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Menu texts come in pairs: each MenuText has a StatusBarText describing the same command.
        /// </summary>
        internal const string GoToDefinitionMenuText = "Go to definition";
        internal const string GoToDefinitionStatusBarText = "Selects the item this one refers to.";
        internal const string RenameMenuText = "Rename";
        internal const string RenameStatusBarText = "Renames the selected item.";
        internal const string RemoveMenuText = "Remove";
        internal const string RemoveStatusBarText = "Removes the selected item.";
        internal const string GenerateDocMenuText = "Generate documentation";
        internal const string GenerateDocStatusBarText = "Generates the documentation of the selected item.";
        /// <summary>
        /// Fits the {0} of the name errors below: EmptyNameError formatted with it reads "The name
        /// can't be empty."
        /// </summary>
        internal const string DefaultFieldName = "name";
        internal const string EmptyNameError = "The {0} can't be empty.";
        /// <summary>
        /// {0} is the field's name and {1} its maximum length, e.g. "name" and 50 give "The name
        /// can't be longer than 50 characters."
        /// </summary>
        internal const string NameTooLongError = "The {0} can't be longer than {1} characters.";
        /// <summary>
        /// {1} receives the forbidden characters as a single string, appended after the colon.
        /// </summary>
        internal const string InvalidCharsInNameError = "The {0} can't contain any of these characters: {1}";
        internal const string MoveIntoItselfError = "An item can't be moved under itself.";
        internal const string RemoveRepositoryMenuText = "Delete Repository";
        internal const string RemoveRepositoryStatusBarText = "Deletes the repository with all its content.";
        internal const string NameAlreadyExistsError = "The name '{0}' is already used.";
        internal const string DeleteConfirmationCaption = "Confirm deletion";
        internal const string DeleteQuestion = "Do you want to delete this item?";
        internal const string DeleteNodeQuestion = "Do you want to delete '{0}'?";
        /// <summary>
        /// {0} is the text the user must type before the deletion goes ahead.
        /// </summary>
        internal const string TypeCodeToConfirm = "Type {0} to confirm.";
        internal const string NoDocumentationError = "No documentation can be generated for '{0}'.";
        internal const string FindWindowsAccountsCaption = "Select Windows accounts";
        internal const string FindWindowsAccountsLabel = "Part of the account or common name of the users or groups to find:";
        /// <summary>
        /// In Windows Forms control text an ampersand is not shown; it marks the next letter as the
        /// Alt access key, so "&amp;Search" shows Search with an underlined S.
        /// </summary>
        internal const string SearchButtonText = "&Search";
        internal const string AccountColumnText = "Account";
        internal const string NameColumnText = "Name";
        internal const string DirectorySearchError = "The directory could not be searched: {0}";
        internal const string NoAccountFound = "No account was found.";
        internal const string OkButtonText = "OK";
        internal const string ErrorCaption = "Error";
        internal const string UnexpectedError = "An unexpected error occurred.";
        internal const string DetailsButtonText = "&Details";
        internal const string ContinueButtonText = "&Continue";
        internal const string QuitButtonText = "&Quit";
        /// <summary>
        /// OK and Cancel carry no ampersand and so get no access key.
        /// </summary>
        internal const string CancelButtonText = "Cancel";
        /// <summary>
        /// The angle brackets are part of the visible text, pointing the Back and Next buttons in
        /// their directions.
        /// </summary>
        internal const string BackButtonText = "< &Back";
        internal const string NextButtonText = "&Next >";
        internal const string FinishButtonText = "&Finish";
    }
}
