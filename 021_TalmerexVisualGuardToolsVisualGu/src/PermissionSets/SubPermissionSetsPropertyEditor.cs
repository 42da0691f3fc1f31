/*
 * Lets a property grid edit a permission set's sub permission sets through a modal selection form.
 * EditValue refreshes the repository, re-reads the node's current list and returns the form's
 * selection on OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
  /// <summary>
  /// Property Editor for the subPerSets property.
  /// </summary>
  public class SubPermissionSetsPropertyEditor : System.Drawing.Design.UITypeEditor
  {
    /// <summary>
    /// Set to OK after a confirmed edit; the shown code never sets another value.
    /// </summary>
    public DialogResult dialogResult { get; private set; }
    public SubPermissionSetsPropertyEditor()
    {
    }
    // Displays the UI for value selection.
    public override object EditValue(
        System.ComponentModel.ITypeDescriptorContext context,
        IServiceProvider provider, object value)
    {
      SubPermissionSetsArray subPermissionSetValues = (SubPermissionSetsArray)value;
      // Refreshing can dispose the node; then the value passed in is returned unedited.
      subPermissionSetValues.PermissionSet.Repository.RefreshAll();
      if (subPermissionSetValues.PermissionSet.IsDisposed)
      {
        return value;
      }
      // Gives the form the node's current list rather than the possibly stale value passed in.
      subPermissionSetValues = subPermissionSetValues.PermissionSet.SubPermissionSets;

      // Displays the UI for value selection.
      ChangeSubPermissionSetsSelectionForm _form = new ChangeSubPermissionSetsSelectionForm();
      using (_form)
      {
        _form.SubPermissionSets = subPermissionSetValues;
        if (_form.ShowDialog() == DialogResult.OK)
        {
          dialogResult = DialogResult.OK;
          subPermissionSetValues = _form.SubPermissionSets;
          subPermissionSetValues.PermissionSet.RefreshUI();
        }
      }

      // On cancel this is the re-read array, not the value passed in.
      return subPermissionSetValues;
    }
    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
    {
      // Modal makes the grid show an ellipsis button that calls EditValue.
      return System.Drawing.Design.UITypeEditorEditStyle.Modal;
    }

  }
}
