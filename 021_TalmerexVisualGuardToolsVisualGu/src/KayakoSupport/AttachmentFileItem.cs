namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    /// <summary>
    /// Represents an item of the list of attachment files.
    /// </summary>
    public class AttachmentFileItem
    {
        #region Constructors

        /// <summary>
        /// Constructor for AttachmentFileItem
        /// </summary>
        /// <param name="filepath">The path of the attachment file on the local file system.</param>
        /// <param name="filename">The name of the attachment file.</param>
        public AttachmentFileItem(string filepath, string filename, bool isExceptionScreenshotAuto)
        {
            // The file name is stored as given and is not derived from the path, so the two can
            // differ.
            FileName = filename;
            FilePath = filepath;
            // Marks whether the attachment is a screenshot captured automatically on an exception
            // rather than chosen by the user.
            IsExceptionScreenshotAuto = isExceptionScreenshotAuto;
        }

        #endregion

        #region FilePath

        /// <summary>
        /// Gets or sets the path of the attachment file.
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        #endregion

        #region FileName

        /// <summary>
        /// Gets or sets the name of the attachment file.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        #endregion

		#region IsExceptionScreenshotAuto

        /// <summary>
        /// Gets or sets isExceptionScreenshotAuto.
        /// </summary>
        internal bool IsExceptionScreenshotAuto
        {
            // Internal setter and getter, so only code in this assembly can read or change the
            // screenshot flag.
            get;
            set;
        }

        #endregion
    }
}
