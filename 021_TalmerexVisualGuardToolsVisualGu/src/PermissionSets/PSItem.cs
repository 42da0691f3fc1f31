using System;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraGrid;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    /// <summary>
    /// Classe décrivant un anchor pour la ItemGrid des permissionSets
    /// </summary>
    class PSItem
	{
		/// <summary>
		/// Grid columns bind to these public properties by name, so renaming one breaks its column
		/// binding.
		/// </summary>
		public string Name
		{
			get { return _PS.Name; }
		}
		public string Description
		{
			get { return _PS.Comment; }
		}
		public string Id
		{
			get { return _PS.Id.ToString(); }
		}
		public System.Drawing.Image ImgPS
		{
			// Built-in sets get a distinct icon so they stand apart from user-defined sets in the
			// grid.
			get
			{
				if (_PS.IsBuiltin)
				{
					return VGConsoleImageHelper.ImgPSBuiltIn;
				}
				else
				{
					return VGConsoleImageHelper.ImgPS;
				}
			}
		}
		public System.Drawing.Image ImgViewPermissions
		{
			get
			{
				return VGConsoleImageHelper.ImgViewPermissions;
			}
		}
		public DateTime LastModificationLT
		{
			get
			{
				// Read on each access, so the grid shows the set's current value rather than one
				// captured at construction.
				return _PS.LastModificationLT;
			}
		}
		// Représente la PS associée
		internal VGPermissionSet _PS;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="ps">Permission Set de cet élément dans la grille</param>
		internal PSItem(VGPermissionSet ps)
		{
				_PS = ps;
		}
	}

}
