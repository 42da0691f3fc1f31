/*
 * Lists three text styles: a header style and two numbered alternatives.
 */
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    internal enum Style{
        Header,
        Style1,
        Style2
    }

}
