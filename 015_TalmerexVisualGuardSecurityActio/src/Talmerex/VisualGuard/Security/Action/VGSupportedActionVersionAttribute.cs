using System;

namespace Talmerex.VisualGuard.Security.Action
{
	/// <summary>
	/// Attribute to specify the minimum supported version
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	[Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	internal sealed class VGSupportedActionVersionAttribute : System.Attribute
	{
		#region Internal Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="VGSupportedActionVersionAttribute"/> class.
		/// </summary>
		/// <param name="minimumVersion">The minimum version.</param>
		internal VGSupportedActionVersionAttribute(string minimumVersion)
		{
			// A null version string is rejected here; any other text is parsed by Version, so a
			// malformed string throws at construction.
			if(minimumVersion == null)
			{
				throw new ArgumentNullException("minimumVersion");
			}
			this.minimumVersion = new Version(minimumVersion);
		}

		#endregion // Internal Constructors

		#region Public Methods

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			// Hashes on the parsed version only, matching Equals, so two attributes built from
			// "2.0" and "2.0.0"-style texts compare by Version rules, not by text.
			return minimumVersion.GetHashCode();
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">An System.Object to compare to this instance.</param>
		/// <returns>
		/// true if obj is a VGSupportedActionVersionAttribute with the same minimum version as this instance; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if(obj == this)
			{
				return true;
			}
			VGSupportedActionVersionAttribute attribute = obj as VGSupportedActionVersionAttribute;
			// Equality uses the Version operator, which compares component by component rather
			// than by reference.
			return attribute != null && attribute.MinimumVersion == MinimumVersion;
		}

		#endregion // Public Methods

		#region Public properties

		/// <summary>
		/// Gets the minimum version.
		/// </summary>
		/// <value>The minimum version.</value>
		public Version MinimumVersion
		{
			get
			{
				return this.minimumVersion;
			}
		}

		#endregion // Public properties

		Version minimumVersion;
	}
}
