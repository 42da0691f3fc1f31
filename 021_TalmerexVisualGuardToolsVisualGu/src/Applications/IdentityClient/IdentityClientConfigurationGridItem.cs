using Talmerex.VisualGuard.Security.Membership;
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    /// <summary>
    /// IdentityClientConfigurationGridItem
    /// </summary>
    class IdentityClientConfigurationGridItem
    {
        #region Member variables

        private VGIdentityAppClient _vgIdentityAppClient;

        private bool _canDelete;
        private bool _canUpdate;

        #endregion Member variables

        /// <summary>
        /// IdentityClientConfigurationGridItem constructor.
        /// </summary>
        /// <param name="appClient"></param>
        /// <param name="canDelete"></param>
        /// <param name="canUpdate"></param>
        internal IdentityClientConfigurationGridItem(VGIdentityAppClient appClient, bool canDelete, bool canUpdate)
        {
            _vgIdentityAppClient = appClient;
            // Built-in clients can never be deleted or edited here, whatever permission the caller
            // passed in.
            _canDelete = canDelete && !appClient.IdentityAppClientOriginal.IsBuiltIn;
            _canUpdate = canUpdate && !appClient.IdentityAppClientOriginal.IsBuiltIn;
        }

        /// <summary>
        /// Gets the application client.
        /// </summary>
        /// <value>The application client.</value>
        internal VGIdentityAppClient IdentityAppClient
        {
            get { return _vgIdentityAppClient; }
        }

        /// <summary>
        /// Gets the Id of the identity application client.
        /// </summary>
        /// <value>The Id.</value>
        public string Id
        {
            get { return _vgIdentityAppClient.Id; }
        }

        /// <summary>
        /// Gets the name of the application client.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _vgIdentityAppClient.Name; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _vgIdentityAppClient.Description; }
        }

        /// <summary>
        /// Gets the client application id.
        /// </summary>
        public string AppId
        {
            get { return _vgIdentityAppClient.ApplicationId.ToString(); }
        }

        /// <summary>
        /// Gets the type of the platform.
        /// </summary>
        /// <value>
        /// The type of the platform.
        /// </value>
        public string PlatformType
        {
            get { return _vgIdentityAppClient.PlatformType.ToString(); }
        }

        private System.Drawing.Image imgDelete;

        /// <summary>
        /// Gets the delete image.
        /// </summary>
        /// <value>The delete image.</value>
        public System.Drawing.Image ImgDelete
        {
            get
            {
                // The icon is chosen once and cached, so a later change to the delete permission
                // would not refresh it; the permission field is only set in the constructor
                // anyway.
                if (imgDelete == null)
                {
                    if (_canDelete)
                    {
                        imgDelete = ImageResource.remove;
                    }
                    else
                    {
                        imgDelete = ImageResource.remove_disabled;
                    }
                }

                return imgDelete;
            }
        }

        private System.Drawing.Image _imgEdit;

        /// <summary>
        /// Gets the edit image.
        /// </summary>
        /// <value>The edit image.</value>
        public System.Drawing.Image ImgEdit
        {
            get
            {
                // Cached on first read, like the delete icon; the enabled or disabled edit icon
                // follows the built-in check made in the constructor.
                if (_imgEdit == null)
                {
                    if (_canUpdate)
                    {
                        _imgEdit = ImageResource.edit;
                    }
                    else
                    {
                        _imgEdit = ImageResource.edit_disabled;
                    }
                }

                return _imgEdit;
            }
        }

        private System.Drawing.Image imgView;

        /// <summary>
        /// Gets the view image.
        /// </summary>
        /// <value>The view image.</value>
        public System.Drawing.Image ImgView
        {
            get
            {
                if (imgView == null)
                {
                    imgView = ImageResource.eye1;
                }

                return imgView;
            }
        }
    }
}
