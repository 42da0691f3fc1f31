/*
 * Wraps one VGProfileAttribute as a grid row. Most properties pass the attribute's values through
 * unchanged, while DefaultValue and GroupName format them for display. The UI culture of the
 * thread that creates the wrapper is captured once and used to title-case GroupName. The editor
 * sets the two rights flags, and the edit and delete image columns switch between enabled and
 * disabled icons from them.
 */
using System.Globalization;
using System.Threading;
using System;
using System.Drawing;


using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.UserProfile;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
	/// <summary>
	/// A user profile attribute as a row of the user profile editor's grid: the attribute's
	/// values for display, the rights on it and the images of its action columns.
	/// </summary>
	internal class VGProfileAttributeUI
	{
		#region Fields
		public VGProfileAttribute objVGProfileAttribute;
        CultureInfo cultureInfo;
        private Image _blankImage;

		#endregion

		#region Constructors
		internal VGProfileAttributeUI(VGProfileAttribute profileAttribute)
		{
			objVGProfileAttribute = profileAttribute;
		    // Captured at construction, so later culture changes on the thread do not alter this
		    // row's GroupName casing.
		    cultureInfo = Thread.CurrentThread.CurrentUICulture;
		}
		#endregion

		#region Properties
		public string PropertyName
		{
			get {  return objVGProfileAttribute.PropertyName;}
		}
		public string DisplayName
		{
			get {  return objVGProfileAttribute.DisplayName;}
		}
		public int MaxLength
		{
			get {  return objVGProfileAttribute.MaxLength;}
		}
		/// <summary>
		/// Stored defaults are parsed with the invariant culture and shown in display form; null,
		/// empty and whitespace-only defaults all become an empty string.
		/// </summary>
		public string DefaultValue
		{
			get 
			{
				if(objVGProfileAttribute.DefaultValue == null)
				{
					return string.Empty;
				}

				// Whitespace-only defaults count as empty, so the grid shows a blank cell rather
				// than spaces.
				if(string.IsNullOrEmpty(Convert.ToString(objVGProfileAttribute.DefaultValue).Trim()))
				{
					return string.Empty;
				}

				if (DataType == VGProfileDataType.DateType)
				{
					try
					{
                        // A stored date that cannot be parsed falls into the catch below and is
                        // shown blank rather than raising an error in the grid.
                        DateTime dt = Convert.ToDateTime(objVGProfileAttribute.DefaultValue, CultureInfo.InvariantCulture);
                        return dt.ToString(CommonUIHelperFunctions.DateTimeFormat);
					}
					catch 
					{
						return string.Empty;
					}
				}
				if (DataType == VGProfileDataType.NumericType)
				{
                    // Parsed invariantly and shown in the UI culture: a stored "1234.5" reads as
                    // 1234.5 and displays as "1234,5" under a culture with a comma decimal
                    // separator.
                    double value = Convert.ToDouble(objVGProfileAttribute.DefaultValue, CultureInfo.InvariantCulture);
                    return value.ToString(CultureInfo.CurrentUICulture);
				}

				// Every other data type is shown as its plain string form, untrimmed.
				return Convert.ToString(objVGProfileAttribute.DefaultValue);
			}
		}

		public bool IsVisible
		{
			get {  return objVGProfileAttribute.IsVisible;}
		}
		public bool IsReadOnly
		{
			get {  return objVGProfileAttribute.IsReadOnly;}
		}
		public bool IsRequired
		{
			get {  return objVGProfileAttribute.IsRequired;}
		}
		public bool AllowSearch
		{
			get {  return objVGProfileAttribute.AllowSearch;}
		}
		public int ViewOrder
		{
			get {return objVGProfileAttribute.ViewOrder;}
		}
		public string GroupName
		{
			get 
			{
				// A whitespace-only group name yields an empty string.
				if(string.IsNullOrEmpty(objVGProfileAttribute.GroupName.Trim()))
				{
					return string.Empty;
				}
                try
				{
					// Title-cased in the captured culture, for example "  user details " becomes
					// "User Details"; if casing throws, the catch returns the trimmed text
					// unchanged.
					return cultureInfo.TextInfo.ToTitleCase(objVGProfileAttribute.GroupName.Trim());

				}
				catch
				{
				    return objVGProfileAttribute.GroupName.Trim();

				}               
			}
		}

		public string ValidationExpression
		{
			get {  return objVGProfileAttribute.ValidationExpression;}
		}
		public string Description
		{
			get {  return objVGProfileAttribute.Description;}
		}      		
		public VGProfileDataType DataType
		{
			get {  return objVGProfileAttribute.DataType;}
		}		
		#endregion

		#region Methods
		private bool IsVGSystemInBuiltAttribute(VGAttribute_InformationType attr_InfoType)
		{
			if(attr_InfoType == VGAttribute_InformationType.VGSystemInBuiltReadOnly)
			{
				return true;
			}
			if(attr_InfoType == VGAttribute_InformationType.VGSystemInBuiltEditable)
			{
				return true;
			}

			return false;
		}



        private Image BlankImage
        {
            get
            {
                if (_blankImage == null)
                {
                    _blankImage = new Bitmap(16, 16);
                }
                return _blankImage;
            }
        }

		/// <summary>Set by the editor from the administrator's rights when the list is built.</summary>
		public bool CanUpdateAttribute { get; set; }

		public bool CanDeleteAttribute { get; set; }

		public Image ImgEdit
		{
			// Read each time the grid asks, so changing CanUpdateAttribute changes the icon on the
			// next read.
			get { return CanUpdateAttribute ? ImageResource.edit : ImageResource.edit_disabled; }
		}

		public Image ImgDelete
		{
			// Follows CanDeleteAttribute in the same way as the edit icon follows
			// CanUpdateAttribute.
			get { return CanDeleteAttribute ? ImageResource.remove : ImageResource.remove_disabled; }
		}

		public Image ImgUp
		{
			get { return ImageResource.Up_16x16; }
		}

		public Image ImgDown
		{
			get { return ImageResource.Down_16x16; }
		}
	
		public string VGAttributeInformationType
		{
			get {return objVGProfileAttribute.VGAttributeInformationType.ToString();}
		}

		public string AttributeType
		{
			get {return objVGProfileAttribute.AttributeType.ToString();}
		}
		#endregion
	}
}
