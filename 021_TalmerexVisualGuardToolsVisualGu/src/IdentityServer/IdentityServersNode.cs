/*
 * Tree node for a repository's identity servers, with a fixed title and description; it cannot be
 * deleted, renamed, edited or printed. GetEditor creates one IdentityServersEditor from the
 * repository's runtime on first use and returns the same instance after that. The node image is
 * likewise created once and cached.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer;

internal class IdentityServersNode : SRNode
{
    private IdentityServersEditor _editor;
    private RepositoryNode _repository;
    private NamedImage _image;

    internal IdentityServersNode(RepositoryNode repository) : base("58")
    {
        this._repository = repository;
        Description = IdentityServerResources.IdentityServerDescription;

        RenameWithoutChecking(IdentityServerResources.IdentityServerTitle, false);

        IsDeletable = false;
        IsRenamable = false;
        IsReadOnly = true;
        IsPrintable = false;
    }

    [Browsable(false)]
    public RepositoryNode Repository
    {
        get { return this._repository; }
    }

    /// <summary>
    /// The editor reads its permissions and loads its list once, when it is constructed here.
    /// </summary>
    public override VGEditor GetEditor()
    {
        if (_editor == null)
        {
            _editor = new IdentityServersEditor(this.Repository.Runtime);
        }
        return _editor;
    }

    /// <summary>
    /// Calls the editor's inherited Refresh and creates the editor first if needed.
    /// IdentityServersEditor defines no Refresh of its own, so this does not reload the server
    /// list.
    /// </summary>
    public override void Refresh()
    {
        this.GetEditor().Refresh();
    }

    public override NamedImage Image
    {
        get
        {
            if (_image == null)
            {
                _image = NamedImage.CreateImage(ImageResource.id_server_16, "IdentityServersNode");
            }
            return _image;
        }
    }
}
