/*
 * Tests drive SRNode and LinkNode subclasses through adding, removing, hiding, renaming, linking,
 * verbs, new names and context menus, and check both the nodes and the VGTreeNode items that
 * UINodeFactory.CreateTreeNode builds from them. Each test instance puts a RecordingDialogs into
 * the static Node.CommonServiceProvider and Dispose restores the earlier provider, so any message
 * a node shows is recorded and asserted instead of being displayed. TestNode counts its
 * OnAddedToParent and Save calls, logs every menu command before passing it on, and adds a Refresh
 * item and a separator to the menu; TestLink only exposes LinkNode's constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Xunit;

namespace Program.Tests.CommonUI
{
    /// <summary>
    /// The rules of the console's tree: children added and removed, renames, links, and the tree
    /// items that follow the nodes.
    /// </summary>
    [Collection("Console windows")]
    public class NodeTests : IDisposable
    {
        /// <summary>
        /// Serves the nodes' dialogs for the test: forms are answered with Cancel and message texts
        /// are collected in Messages.
        /// </summary>
        private readonly RecordingDialogs dialogs = new RecordingDialogs();
        /// <summary>
        /// Kept so Dispose can restore the static provider; without it, later tests would keep
        /// talking to this test's recorder.
        /// </summary>
        private readonly IServiceProvider previousProvider;

        public NodeTests()
        {
            previousProvider = Node.CommonServiceProvider;
            Node.CommonServiceProvider = dialogs;
        }

        public void Dispose()
        {
            Node.CommonServiceProvider = previousProvider;
        }

        /// <summary>
        /// The tree item is built before the child exists, so the last two asserts show that the
        /// item picks up children added later. The add must raise ChildAdded exactly once, with the
        /// Add action, the child itself and SaveData set, and call OnAddedToParent once.
        /// </summary>
        [Fact]
        public void AddingAChildSetsItsParentAndTellsTheParentAndTheTree()
        {
            TestNode root = new TestNode("root");
            VGTreeNode treeNode = UINodeFactory.CreateTreeNode(null, root);
            List<NodeChangedEventArgs> added = new List<NodeChangedEventArgs>();
            root.ChildAdded += (s, e) => added.Add(e);

            TestNode child = new TestNode("child");
            root.AddNode(child);

            Assert.Same(root, child.Parent);
            Assert.Single(added);
            Assert.Equal(NodeChangedAction.Add, added[0].Action);
            Assert.Same(child, added[0].Node);
            Assert.True(added[0].SaveData);
            Assert.Equal(1, child.AddedToParentCalls);
            Assert.Single(treeNode.Nodes);
            Assert.Equal("child", treeNode.Nodes[0].Text);
        }

        /// <summary>
        /// Builds root &gt; folder &gt; leaf and root &gt; other &gt; link-to-folder, and builds
        /// the tree item only after that, so it starts with both folder and other. Removing folder
        /// must dispose the whole subtree and also the link that lives under other, so other ends
        /// up with no children and the tree keeps only "other".
        /// </summary>
        [Fact]
        public void RemovingANodeDisposesItsSubtreeAndTakesItOutOfParentTreeAndLinks()
        {
            TestNode root = new TestNode("root");
            TestNode folder = new TestNode("folder");
            TestNode leaf = new TestNode("leaf");
            TestNode other = new TestNode("other");
            root.AddNode(folder);
            folder.AddNode(leaf);
            root.AddNode(other);
            TestLink link = new TestLink(folder);
            other.AddNode(link);
            VGTreeNode treeNode = UINodeFactory.CreateTreeNode(null, root);
            bool removedRaised = false;
            NodeChangedEventArgs childRemoved = null;
            folder.Removed += (s, e) => removedRaised = true;
            root.ChildRemoved += (s, e) => childRemoved = e;

            folder.RemoveNode(true);

            Assert.True(removedRaised);
            Assert.Same(folder, childRemoved.Node);
            Assert.False(root.Nodes.Contains(folder));
            Assert.Null(folder.Parent);
            Assert.True(folder.IsDisposed);
            Assert.True(leaf.IsDisposed);
            Assert.True(link.IsDisposed);
            Assert.Equal(0, other.Nodes.Count);
            Assert.Single(treeNode.Nodes);
            Assert.Equal("other", treeNode.Nodes[0].Text);
        }

        /// <summary>
        /// A real shown form gives the tree items layout, so Bounds means something. After
        /// ExpandAll and collapsing folder, hidden still has an item but no row on screen. Removing
        /// it must leave the "other" row at the same Top.
        /// </summary>
        [Fact]
        public void RemovingAnItemOfACollapsedBranchLeavesTheRowsBelowInPlace()
        {
            TestNode root = new TestNode("root");
            TestNode folder = new TestNode("folder");
            TestNode hidden = new TestNode("hidden");
            TestNode other = new TestNode("other");
            root.AddNode(folder);
            folder.AddNode(new TestNode("first"));
            folder.AddNode(hidden);
            root.AddNode(other);
            using (Form form = new Form())
            {
                VGTreeView tree = new VGTreeView { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                tree.Nodes.Add(UINodeFactory.CreateTreeNode(tree, root));
                form.Show();
                tree.ExpandAll();
                tree.FindTreeNode(folder).Collapse();
                int top = tree.FindTreeNode(other).Bounds.Top;

                // The row position was read before this removal, with folder collapsed.
                hidden.RemoveNode(true);

                Assert.Equal(top, tree.FindTreeNode(other).Bounds.Top);
            }
        }

        /// <summary>
        /// Without a node name the first label stays empty and the warning goes in the second
        /// label, in the order the form's Controls hold them.
        /// </summary>
        [Fact]
        public void ConfirmationOfAWarningWithoutANameAsksNoDeletion()
        {
            using (DeleteNodeConfirmationForm form = new DeleteNodeConfirmationForm { WarningMessage = "Activate the key?" })
            {
                Assert.Equal(new[] { "", "Activate the key?" }, form.Controls.OfType<Label>().Select(l => l.Text));
            }
        }

        /// <summary>
        /// "first" differs from the sibling "First" only by case, yet it is refused, so the sibling
        /// check ignores case. The refusal shows one message, keeps the name and raises no Renamed.
        /// The accepted rename raises Renamed once, calls Save once and updates the item at index
        /// 1, the second child's row.
        /// </summary>
        [Fact]
        public void RenameRefusesANameASiblingBearsAndRenamesOtherwise()
        {
            TestNode root = new TestNode("root");
            TestNode first = new TestNode("First");
            TestNode second = new TestNode("Second");
            root.AddNode(first);
            root.AddNode(second);
            VGTreeNode treeNode = UINodeFactory.CreateTreeNode(null, root);
            int renamed = 0;
            second.Renamed += (s, e) => renamed++;

            Assert.False(second.Rename("first"));
            Assert.Equal("Second", second.Name);
            Assert.Equal(0, renamed);
            Assert.Single(dialogs.Messages);

            Assert.True(second.Rename("Third"));
            Assert.Equal(1, renamed);
            Assert.Equal(1, second.SaveCalls);
            Assert.Equal("Third", treeNode.Nodes[1].Text);
        }

        /// <summary>
        /// Both the rename and the menu's remove command must leave the node untouched;
        /// TestNode.MenuAction still logs the command before the base refuses it.
        /// </summary>
        [Fact]
        public void ReadOnlyNodeCanBeNeitherRenamedNorRemoved()
        {
            TestNode root = new TestNode("root");
            TestNode child = new TestNode("child") { IsReadOnly = true };
            root.AddNode(child);

            Assert.False(child.Rename("other"));
            child.MenuAction(Node.RemoveNodeAction);

            Assert.Equal("child", child.Name);
            Assert.Same(root, child.Parent);
            Assert.False(child.IsDisposed);
        }

        /// <summary>
        /// The tree item is built while the child is visible, so the first assert shows that hiding
        /// takes an existing row out and showing puts back a row bound to the same node.
        /// </summary>
        [Fact]
        public void HiddenNodeLeavesTheTreeAndComesBackWhenShown()
        {
            TestNode root = new TestNode("root");
            TestNode child = new TestNode("child");
            root.AddNode(child);
            VGTreeNode treeNode = UINodeFactory.CreateTreeNode(null, root);

            child.IsVisible = false;
            Assert.Equal(0, treeNode.Nodes.Count);

            child.IsVisible = true;
            Assert.Single(treeNode.Nodes);
            Assert.Same(child, ((VGTreeNode)treeNode.Nodes[0]).Node);
        }

        /// <summary>
        /// The node has no Site until a verb is added; AddVerb gives it one that offers
        /// IMenuCommandService. Invoking that verb must reach MenuAction with the verb's command
        /// "Manage", and nothing else, as TestNode's Commands log shows.
        /// </summary>
        [Fact]
        public void VerbOfferedToThePropertyGridRunsTheNodeCommand()
        {
            TestNode node = new TestNode("node");
            Assert.Null(node.Site);
            node.AddVerb(new NodeDesignerVerb(node, "Manage", "Manage..."));

            System.ComponentModel.Design.IMenuCommandService commands =
                (System.ComponentModel.Design.IMenuCommandService)node.Site.GetService(typeof(System.ComponentModel.Design.IMenuCommandService));
            commands.Verbs[0].Invoke();

            Assert.Equal(new[] { "Manage" }, node.Commands);
        }

        /// <summary>
        /// "New folder" and "New folder 2" are taken, so 3 is the first free number. "Other" is not
        /// taken, so it comes back without a number.
        /// </summary>
        [Fact]
        public void NewNameTakesTheFirstFreeNumber()
        {
            TestNode root = new TestNode("root");
            root.AddNode(new TestNode("New folder"));
            root.AddNode(new TestNode("New folder 2"));

            Assert.Equal("New folder 3", root.GetNewName("New folder", string.Empty));
            Assert.Equal("Other", root.GetNewName("Other", string.Empty));
        }

        /// <summary>
        /// LabelEdit is turned on, and the menu is expected to include Rename. TestNode adds
        /// Refresh at InsertionPoint.New plus its own Neutral separator, yet only one separator may
        /// stand between each pair of groups: Refresh, then Rename and Remove, then Generate
        /// documentation.
        /// </summary>
        [Fact]
        public void ContextMenuPlacesGroupsInOrderWithOneSeparatorBetween()
        {
            TestNode node = new TestNode("node");

            VGTreeView treeView = new VGTreeView { LabelEdit = true };
            treeView.RefreshContextMenu(node);
            ContextMenuStrip menu = treeView.ContextMenuStrip;

            List<string> texts = new List<string>();
            foreach (ToolStripItem item in menu.Items)
            {
                texts.Add(item is ToolStripSeparator ? "-" : item.Text);
            }
            Assert.Equal(new[] { "Refresh", "-", "Rename", "Remove", "-", "Generate documentation" }, texts);
        }

        /// <summary>
        /// Renaming the target must show up in the link's DisplayName and raise at least one
        /// Changed event with the Rename action on the link, while the link still points to the
        /// same node.
        /// </summary>
        [Fact]
        public void LinkFollowsTheNameOfItsLinkedNode()
        {
            TestNode root = new TestNode("root");
            TestNode target = new TestNode("Target");
            root.AddNode(target);
            TestLink link = new TestLink(target);
            root.AddNode(link);
            List<NodeChangedAction> linkChanges = new List<NodeChangedAction>();
            link.Changed += (s, e) => linkChanges.Add(e.Action);

            target.Rename("Renamed");

            Assert.Equal("Renamed", link.DisplayName);
            Assert.Contains(NodeChangedAction.Rename, linkChanges);
            Assert.Same(target, link.GetReferencedNode());
        }

        /// <summary>
        /// Test node that counts how often it is attached to a parent and saved, and logs menu
        /// commands.
        /// </summary>
        private class TestNode : SRNode
        {
            public int AddedToParentCalls;
            public int SaveCalls;

            public TestNode(string name)
            {
                RenameWithoutChecking(name, false);
            }

            protected override void OnAddedToParent(NodeChangedEventArgs e)
            {
                AddedToParentCalls++;
                base.OnAddedToParent(e);
            }

            /// <summary>
            /// Refresh goes to InsertionPoint.New with F5 as its shortcut, followed by a Neutral
            /// separator. The context-menu test expects these before the base class's Rename and
            /// Remove.
            /// </summary>
            protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
            {
                base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
                AddMenuItem(new NodeMenuItem("Refresh", RefreshAction, this, Keys.F5, "Refresh", InsertionPoint.New, true));
                AddMenuItem(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Neutral));
            }

            public readonly List<string> Commands = new List<string>();

            /// <summary>
            /// The command is logged before the base runs, so a command the base refuses, as on a
            /// read-only node, is still seen by the tests.
            /// </summary>
            public override void MenuAction(string command)
            {
                Commands.Add(command);
                base.MenuAction(command);
            }

            /// <summary>
            /// Counts and does nothing else: no base call, so a rename's save stores nothing.
            /// </summary>
            public override void Save()
            {
                SaveCalls++;
            }
        }

        private class TestLink : LinkNode
        {
            public TestLink(Node linked)
                : base(linked)
            {
            }
        }

        /// <summary>
        /// Offers itself only as IShowDialog and returns null for every other service. Every
        /// ShowMessage overload funnels into the one that records the text and answers OK.
        /// </summary>
        private class RecordingDialogs : IServiceProvider, IShowDialog
        {
            public readonly List<string> Messages = new List<string>();

            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IShowDialog) ? this : null;
            }

            public DialogResult ShowDialog(Form form) { return DialogResult.Cancel; }
            public DialogResult ShowDialog(CommonDialog form) { return DialogResult.Cancel; }
            public DialogResult ShowMessage(string text) { Messages.Add(text); return DialogResult.OK; }
            public DialogResult ShowMessage(string text, string caption) { return ShowMessage(text); }
            public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons) { return ShowMessage(text); }
            public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return ShowMessage(text); }
            public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return ShowMessage(text); }
            public IWin32Window GetOwner() { return null; }
            /// <summary>
            /// Runs the work at once on the calling thread, so work started through it has finished
            /// when the call returns.
            /// </summary>
            public void ShowWaitingFor(WaitingForDelegate start, string message) { start(); }
        }
    }
}
