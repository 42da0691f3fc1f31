/*
 * Installs itself as the nodes' common service provider from construction to Dispose, so every
 * dialog a node asks for goes to the caller's answer, file dialogs to fileAnswer, message texts
 * into Messages, and waiting work runs at once on the calling thread. Its static helpers reach a
 * form's non-public fields and handlers by reflection and answer real message boxes from a timer.
 * Instances must be disposed in reverse order of creation, because each restores only the provider
 * it found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Program.Tests.Console
{
    /// <summary>
    /// The window's dialog service as a user answers it: each dialog a node opens is handed to the
    /// given answer (which fills it in) and messages are recorded; the service is the nodes'
    /// until disposed.
    /// </summary>
    internal sealed class ConsoleDialogAnswers : IServiceProvider, IShowDialog, IDisposable
    {
        /// <summary>
        /// Read by the field initializer, before the constructor installs this instance, so it
        /// holds the provider that was current when this one was created.
        /// </summary>
        private readonly IServiceProvider previous = Node.CommonServiceProvider;
        private readonly Func<Form, DialogResult> answer;
        private readonly Func<CommonDialog, DialogResult> fileAnswer;
        public readonly List<string> Messages = new List<string>();

        public ConsoleDialogAnswers(Func<Form, DialogResult> answer, Func<CommonDialog, DialogResult> fileAnswer = null)
        {
            this.answer = answer;
            // Without a file answer, every file dialog is cancelled.
            this.fileAnswer = fileAnswer ?? (dialog => DialogResult.Cancel);
            Node.CommonServiceProvider = this;
        }

        public void Dispose() { Node.CommonServiceProvider = previous; }

        /// <summary>A private or internal field of a form or control.</summary>
        public static T Field<T>(object owner, string name)
        {
            // Walks from the runtime type through its base types one level at a time
            // (DeclaredOnly), so a private field declared by a base class is found too; the most
            // derived declaration wins.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        /// <summary>Calls a private handler of a form or control, as its control does.</summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                // Matches by name and parameter count only, not by parameter types; the first
                // match on the most derived type that declares one is invoked.
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    return method.Invoke(owner, arguments);
                }
            }
        }

        /// <summary>
        /// Runs the action while a timer answers the message boxes it opens with OK (or Yes),
        /// recording their texts.
        /// </summary>
        public static List<string> AnsweringMessageBoxes(Form owner, Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so its ticks every 100 ms still run
            // inside the modal loop of a message box the action opens.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Skips the owner and every form whose type's namespace starts with
                        // Talmerex, leaving other forms, such as message boxes, to be answered.
                        if (open == owner || open.GetType().Namespace.StartsWith("Talmerex", StringComparison.Ordinal))
                        {
                            continue;
                        }
                        // Mono's message box draws its text (its field msgbox_text) rather than showing it in a label.
                        object drawn = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(open);
                        texts.Add(drawn + " " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                        Button[] buttons = open.Controls.OfType<Button>().ToArray();
                        // Yes is preferred over OK; a box with neither button is closed instead.
                        Button button = buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.FirstOrDefault(b => b.Text == "OK");
                        if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            open.Close();
                        }
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return texts;
        }

        /// <summary>
        /// Only IShowDialog is served; every other service request gets null.
        /// </summary>
        public object GetService(Type serviceType) { return serviceType == typeof(IShowDialog) ? this : null; }
        public DialogResult ShowDialog(Form form) { return answer(form); }
        public DialogResult ShowDialog(CommonDialog form) { return fileAnswer(form); }
        public DialogResult ShowMessage(string text) { return ShowMessage(text, null, MessageBoxButtons.OK); }
        public DialogResult ShowMessage(string text, string caption) { return ShowMessage(text, caption, MessageBoxButtons.OK); }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            Messages.Add(text);
            // A yes/no question is answered Yes and every other message OK, so the calling code
            // takes its confirming branch.
            return buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
        }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return ShowMessage(text, caption, buttons); }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return ShowMessage(text, caption, buttons); }
        public IWin32Window GetOwner() { return null; }
        /// <summary>
        /// Runs the work synchronously on the calling thread and shows nothing.
        /// </summary>
        public void ShowWaitingFor(WaitingForDelegate start, string message) { start(); }
    }
}
