/*
 * Wraps a VGIdentityServer as a row object for a grid, exposing its name, description and built-in
 * flag plus delete and edit icons. The constructor combines the caller's permissions with the
 * server's built-in status, and each icon getter picks an enabled or disabled image from that
 * result on first read.
 */
using System.ComponentModel;
using System.Drawing;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    class IdentityServerGridItem
    {
        private VGIdentityServer _server;
        private bool _candelete;
        private bool _canupdate;

        private Image _imgDelete;
        private Image _blankImage;
        private Image _imgEdit;

        internal IdentityServerGridItem(VGIdentityServer identityServer, bool canDelete, bool canUpdate)
        {
            _server = identityServer;

            // A built-in server never gets enabled delete or edit icons, even when the caller
            // grants the permission.
            _candelete = canDelete && !identityServer.IsBuiltin;
            _canupdate = canUpdate && !identityServer.IsBuiltin;
        }

        internal VGIdentityServer IdentityServer
        {
            get { return _server; }
        }

        public string Name
        {
            get { return _server.Name; }
        }

        public string Description
        {
            get { return _server.Description; }
        }

        public bool IsBuiltIn
        {
            // Reads the flag from IdentityServerBeforeUpdate rather than from the IsBuiltin value
            // that the constructor checks.
            get { return _server.IdentityServerBeforeUpdate.IsBuiltIn; }
        }

        public Image ImgDelete
        {
            get
            {
                // The image is chosen once and cached; the permission flags cannot change after
                // construction.
                if (_imgDelete == null)
                {
                    if (_candelete)
                    {
                        _imgDelete = ImageResource.remove;
                    }
                    else
                    {
                        _imgDelete = ImageResource.remove_disabled;
                    }
                }

                return _imgDelete;
            }
        }

        private Image BlankImage
        {
            get
            {
                // A 16×16 blank bitmap is created on first read and then reused.
                if(_blankImage == null)
                {
                    _blankImage = new Bitmap(16, 16);
                }

                return _blankImage;
            }
        }

        public Image ImgEdit
        {
            get
            {
                if (_imgEdit == null)
                {
                    if (_canupdate)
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
    }
}
