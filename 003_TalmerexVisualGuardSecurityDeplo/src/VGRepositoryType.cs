namespace Talmerex.VisualGuard.Security.Deployment
{
	/// <summary>
	/// Represent the type of a repository
	/// </summary>
	public enum VGRepositoryType {
		/// <summary>
		/// Repository is a File.
		/// </summary>
		File,
		/// <summary>
		/// Repository is a SQLServer database.
		/// </summary>
		SQLServer,
		/// <summary>
		/// Repository is an Oracle database.
		/// </summary>
		Oracle 
	} 
}
