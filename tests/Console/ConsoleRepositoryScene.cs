using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Program.Tests.Console
{
    /// <summary>
    /// The console's tree on a copy of the Northwind sample repository: the root node reading a
    /// configuration of its own, the repository's node, and the window's dialogs recorded (a
    /// yes/no question is answered yes).
    /// </summary>
    internal sealed class ConsoleRepositoryScene : IServiceProvider, IShowDialog, IDisposable
    {
        private readonly string previousStorage = VGApplicationStorage.FileName;
        private readonly IServiceProvider previousProvider = Node.CommonServiceProvider;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "vgconsole-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();

        public ConsoleRepositoryScene()
        {
            string repository = Path.Combine(Folder, "NorthwindRepository");
            Directory.CreateDirectory(repository);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorthwindRepository")))
            {
                File.Copy(file, Path.Combine(repository, Path.GetFileName(file)));
            }
            VGApplicationStorage.FileName = Path.Combine(Folder, "storage.json");
            Configuration = Path.Combine(Folder, "VisualGuardConfiguration.config");

            Root = new RootNode(this) { AllowsToEditRepository = true };
            Root.InitializeFromContext(ConfigurationManager.CreateContext(Configuration));
            VGRepositoryData data = VGRepositoryManager.CreateRepositoryDataForFile(VGAuthenticationMode.VisualGuard, repository);
            data.Name = "Northwind";
            Repository = RepositoryNode.Create(data);
            Root.AddNode(Repository);
        }

        public string Configuration { get; }
        public RootNode Root { get; }
        public RepositoryNode Repository { get; }

        /// <summary>
        /// Connects the repository node as its login dialog does once the user logged on: the
        /// console's runtime authenticates the user, then the node's connection runs.
        /// </summary>
        public VGAuthenticationState Connect(string user, string password)
        {
            VGAuthenticationState state = Repository.CreateRuntime().Authenticate(user, password, VGAuthenticationMode.VisualGuard);
            if (!state.IsFailed)
            {
                typeof(RepositoryNode).GetMethod("OnConnected", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Repository, new object[] { new NodeChangedEventArgs(NodeChangedAction.Opened, Repository, Root, true) });
            }
            return state;
        }

        public void Dispose()
        {
            // The console keeps its nodes by repository id, the same for every copy of the
            // repository: forgetting them lets the next scene find its own.
            ConsoleNodeCaches.ForgetEarlierScenes(this);
            Node.CommonServiceProvider = previousProvider;
            VGApplicationStorage.FileName = previousStorage;
            // The console publishes its runtime to the whole process: the tests after it use the
            // default runtime again.
            typeof(RepositoryNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.VGConsoleRuntimeProvider")
                .GetProperty("CurrentRuntime").SetValue(null, null);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        public object GetService(Type serviceType) { return serviceType == typeof(IShowDialog) ? this : null; }
        public DialogResult ShowDialog(Form form) { return DialogResult.Cancel; }
        public DialogResult ShowDialog(CommonDialog form) { return DialogResult.Cancel; }
        public DialogResult ShowMessage(string text) { return ShowMessage(text, null, MessageBoxButtons.OK); }
        public DialogResult ShowMessage(string text, string caption) { return ShowMessage(text, caption, MessageBoxButtons.OK); }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            Messages.Add(text);
            return buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
        }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return ShowMessage(text, caption, buttons); }
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return ShowMessage(text, caption, buttons); }
        public IWin32Window GetOwner() { return null; }
        public void ShowWaitingFor(WaitingForDelegate start, string message) { start(); }
    }
}
