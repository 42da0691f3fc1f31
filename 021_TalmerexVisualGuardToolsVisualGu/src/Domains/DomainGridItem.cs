/*
 * Presents repository domains as grid rows. DomainGridItem wraps a VGDomain and exposes its name
 * and an icon chosen by domain type. EntraDomainGridItem holds one client-secret row with a name,
 * an expiry and a short hint taken from the secret.
 */
using System;
using Talmerex.VisualGuard.Security.Domain;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    internal class DomainGridItem
    {

        #region Members
        System.Drawing.Image imgType;

        #endregion

        #region Contructors
        internal DomainGridItem(VGDomain domain, bool canDelete, bool canUpdate)
        {
            _domain = domain;
            candelete = canDelete;
	    canupdate = canUpdate;
        }
        VGDomain _domain;
        bool candelete;
	    bool canupdate;

        #endregion

        #region Accessors
        internal VGDomain Domain
        {
            get { return _domain; }
        }
        #endregion

        #region Properties
        public string Name
        {
            get { return this._domain.Name; }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Image ImgType
        {
            get
            {
                // The icon is picked once and cached, so a later change to the domain's type
                // leaves the cached image unchanged.
                if (imgType == null)
                {
                    // Microsoft Entra domains get their own icon, and every other domain type
                    // falls back to the server icon.
                    if (this._domain.DomainType == VGDomainType.MicrosoftEntra)
                    {
                        imgType = ImageResource.MSEntra;
                    }
                    else
                    {
                        imgType = Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.id_server_16;
                    }
                }
                return imgType;
            }
        }
        #endregion
    }

    internal class EntraDomainGridItem
    {
        private string _hint = string.Empty;
        public string Name { get; set; }
        public string ClientSecret { get; set; }
        public string Hint
        {
            get
            {

                // Once the secret is longer than three characters, its first three become the
                // stored hint, e.g. "abcdef" gives "abc". A secret of three or fewer characters,
                // or none, leaves whatever was last stored, which starts empty.
                if (!string.IsNullOrWhiteSpace(ClientSecret) && 3 < ClientSecret.Length)
                    _hint = ClientSecret.Substring(0, 3);
                return _hint;
            }
            set { _hint = value; }
        }
        public DateTime ExpireTime { get; set; } = DateTime.MinValue;

        public bool IsNewItem { get; set; }
    }
}
