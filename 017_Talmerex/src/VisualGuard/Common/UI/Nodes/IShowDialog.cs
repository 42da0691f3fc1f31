using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: shows dialogs and messages owned by that window.
    /// </summary>
    public interface IShowDialog
    {
        DialogResult ShowDialog(Form form);

        DialogResult ShowDialog(CommonDialog form);

        DialogResult ShowMessage(string text);

        DialogResult ShowMessage(string text, string caption);

        DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons);

        DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);

        IWin32Window GetOwner();

        void ShowWaitingFor(WaitingForDelegate start, string message);
    }
}
