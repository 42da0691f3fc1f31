/*
 * Lets a tree node report the repository node that contains it.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    internal interface IRepositoryContainedNode
    {
        RepositoryNode Repository { get; }
    }
}
