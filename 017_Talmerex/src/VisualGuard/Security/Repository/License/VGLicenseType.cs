namespace Talmerex.VisualGuard.Security.Repository.License
{
    /// <summary>Kind of licence a repository holds.</summary>
    public enum VGLicenseType
    {
        NoLicence,
        BadLicense,
        Evaluation,
        Limited,
        Unlimited,
        Full,
        Teacher,
        ExpressEdition
    }
}
