/*
 * Presents a repository's user profile attributes as a fixed, read-only tree node that cannot be
 * deleted or renamed. The node creates its UserProfileEditor on the first GetEditor call and
 * reuses it afterwards. Refresh goes through GetEditor, so refreshing before the editor was ever
 * shown creates it. The node image is likewise built once from the user node icon.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
  /// <summary>
  /// The settings node of the user profile attributes: it opens the user profile editor of
  /// the repository.
  /// </summary>
  public class UserProfileNode : SRNode
  {
    private UserProfileEditor _editor;

    private RepositoryNode _repository;

    private NamedImage _image;

    public UserProfileNode(RepositoryNode repository)
      : base("511")
    {
      _repository = repository;
      Name = "User profile attributes";
      Description = "The profile attributes of the users of the repository.";
      IsDeletable = false;
      IsRenamable = false;
      IsReadOnly = true;
    }

    [System.ComponentModel.Browsable(false)]
    public RepositoryNode Repository
    {
      get
      {
        return _repository;
      }
    }

    public override VGEditor GetEditor()
    {
      if (_editor == null)
      {
        // The editor is tied to the repository given at construction and is kept for the node's
        // lifetime.
        _editor = new UserProfileEditor(Repository);
      }

      return _editor;
    }

    public override void Refresh()
    {
      // Goes through GetEditor rather than the field, so _editor is never read while still null.
      GetEditor().Refresh();
    }

    public override NamedImage Image
    {
      get
      {
        if (_image == null)
        {
          _image = NamedImage.CreateImage(ImageResource.VGUserNode.ToBitmap(), "UserProfileNode");
        }

        return _image;
      }
    }
  }
}
