using System;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>The applications every repository holds.</summary>
    public static class VGApplicationInformation
    {
        /// <summary>The administration console's application (the repository's membership manager).</summary>
        public static Guid VisualGuardConsoleId => VGFileRepositoryStorage.ConsoleApplicationId;
    }
}
