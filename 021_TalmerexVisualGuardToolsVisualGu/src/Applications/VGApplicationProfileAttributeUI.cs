/*
 * Wraps an application profile attribute for display and editing, reading name, flags and stored
 * value from the attribute and keeping an edited value apart in _value. Images for the delete and
 * edit actions are loaded from resources on first use and cached.
 */
using System.ComponentModel;
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    internal sealed class VGApplicationProfileAttributeUI
    {
        public VGApplicationProfileAttribute AppAttribute;
        internal string _value;
        private Image imgDelete;
        private Image _imgEdit;

        public VGApplicationProfileAttributeUI(VGApplicationProfileAttribute appAttribute)
        {
            AppAttribute = appAttribute;
            IsModified = false;
        }

        /// <summary>
        /// Browsable(false) hides this and the other flagged members from property browsers.
        /// </summary>
        [Browsable(false)]
        internal bool IsModified { get; set; }

        public string Name
        {
            get { return AppAttribute.Name; }
        }

        public string Value
        {
            // Encrypted attributes always show DisplayValue and ignore any edit. Otherwise an
            // empty or null edit falls back to the stored value; for example, setting "" still
            // reads back the attribute's own value.
            get
            {
                if (!IsEncrypted)
                {
                    if (string.IsNullOrEmpty(_value))
                    {
                        return AppAttribute.Value;
                    }
                    return _value;
                }
                return AppAttribute.DisplayValue;
            }
            set
            {
                _value = value;
                // Any assignment marks the row modified, even one equal to the current value.
                IsModified = true;
            }
        }

        [Browsable(false)]
        public bool IsOverWriteWhenDeployed
        {
            get { return AppAttribute.IsOverWriteWhenDeployed; }
        }

        [Browsable(false)]
        public bool IsEncrypted
        {
            get { return AppAttribute.IsEncrypted; }
        }

        [Browsable(false)]
        public Image ImgDelete
        {
            get
            {
                if (imgDelete == null)
                {
                    imgDelete = ImageResource._721_task_del;
                }
                return imgDelete;
            }
        }

        [Browsable(false)]
        public Image ImgEdit
        {
            get
            {
                if (_imgEdit == null)
                {
                    _imgEdit = ImageResource._721_task_edit;
                }
                return _imgEdit;
            }
        }
    }
}
