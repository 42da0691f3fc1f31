using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// How an account proves who it is. VisualGuard (also named Native, Application, Repository) is
    /// an account whose hashed password is kept in the repository.
    /// </summary>
    [Flags]
    public enum VGAuthenticationMode
    {
        None = 0,
        Undefined = 0,
        VisualGuard = 1,
        Native = VisualGuard,
        Application = VisualGuard,
        Repository = VisualGuard,
        Hashed = VisualGuard,
        Explicit = VisualGuard,
        Windows = 2,
        Domain = Windows,
        Database = 4,
        Custom = 8,
        Federation = 16,
        Passwordless = 32,
        Okta = 64,
        All = VisualGuard | Windows | Database | Custom | Federation | Passwordless | Okta
    }
}
