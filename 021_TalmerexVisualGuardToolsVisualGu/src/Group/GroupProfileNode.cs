using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using iTextSharp = Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
  /// <summary>
  /// Allow to use and to modify profile informations for the selected group
  /// </summary>
  public class GroupProfileNode : SRNode
  {
    /// <summary>
    /// Editor used for modify profile informations for the selected group
    /// </summary>
    private GroupProfileEditor _editor;

    /// <summary>
    /// Repository fpr this profile
    /// </summary> 
    private RepositoryNode _repository;

    /// <summary>
    /// Image for tree node
    /// </summary>
    private NamedImage _image;

    /// <summary>
    /// Constuctor that initialize repository for this console settings
    /// </summary>
    /// <param name="repository">Repository</param>
    public GroupProfileNode(RepositoryNode repository)
      : base("512")
    {
      _repository = repository;
      Description = ResourceFiles.GroupResources.GroupProfileAttributesDesc;
      Name = ResourceFiles.GroupResources.GroupProfileAttributesTitle;
      IsDeletable = false;
      IsRenamable = false;
      IsReadOnly = true;
      // Printing needs both rights: the runtime must allow documentation generation and reading
      // every group's profile attributes. Otherwise the node is not printable.
      IsPrintable = _repository.Runtime.Administration.CanGenerateDocumentation() && 
        _repository.Runtime.Administration.CanReadAllGroupProfileAttributes();
    }

    /// <summary>
    /// Get repository for this project
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public RepositoryNode Repository
    {
      get
      {
        return _repository;
      }
    }
    /// <summary>
    /// Get an editor to modify profile informations
    /// </summary>
    /// <returns>Profile editor</returns>
    public override VGEditor GetEditor()
    {
      // The editor is created once and then reused, so Refresh and later GetEditor calls act on
      // the same instance.
      if (_editor == null)
      {
        _editor = new GroupProfileEditor(Repository.Runtime);
      }

      return _editor;
    }
    /// <summary>
    /// Refresh the editor
    /// </summary>
    public override void Refresh()
    {
      GetEditor().Refresh();
    }

    /// <summary>
    /// Get the image for this node
    /// </summary>
    public override NamedImage Image
    {
      get
      {
        if (_image == null)
        {
          // The bitmap is built on first access and cached for the life of the node.
          _image = NamedImage.CreateImage(ImageResource.GroupNode.ToBitmap(), "GroupProfileNode");
        }

        return _image;
      }
    }
    /// <summary>
    /// Generate documentation using VG API
    /// </summary>
    /// <param name="filepath">File where the documentation will be generated</param>
    /// <param name="Pagesize">Page's size</param>
    /// <param name="DocumentationOptions">Item to export</param>
    public override void GenerateDocumentationUsingAPI(string filepath, iTextSharp.PageSize Pagesize, VGDocumentationItem DocumentationOptions)
    {
      // When the node is not printable this returns silently: no file is written and no exception
      // is raised.
      if (IsPrintable)
      {
        // Whatever the caller passed is replaced, so this node only ever exports the Group
        // documentation item.
        DocumentationOptions = VGDocumentationItem.Group;

        CommonUIHelperFunctions.GenerateDocumentation(_repository.Runtime, filepath, Pagesize, DocumentationOptions);

      }
    }
  }
}
