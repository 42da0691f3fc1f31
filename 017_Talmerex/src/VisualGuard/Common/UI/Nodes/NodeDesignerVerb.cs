/*
 * Turns a node's menu command into a designer verb that the property grid shows as a command. The
 * base verb gets a static handler. When the verb is invoked, the handler casts the sender back to
 * the verb and runs the stored command on the stored node through MenuAction. It does nothing when
 * that node is null or disposed.
 */
using System;
using System.ComponentModel.Design;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A command shown under the property grid that runs a menu command of a node.
    /// </summary>
    public class NodeDesignerVerb : DesignerVerb
    {
        private readonly Node node;
        private readonly string command;

        /// <summary>
        /// The handler passed to the base constructor has to be static, because a constructor
        /// initializer cannot use the instance; the verb is found again through sender.
        /// </summary>
        public NodeDesignerVerb(Node node, string command, string text)
            : base(text, new EventHandler(OnInvoke))
        {
            this.node = node;
            this.command = command;
        }

        public Node Node
        {
            get { return this.node; }
        }

        public string Command
        {
            get { return this.command; }
        }

        private static void OnInvoke(object sender, EventArgs e)
        {
            NodeDesignerVerb verb = (NodeDesignerVerb)sender;
            if (verb.node != null && !verb.node.IsDisposed)
            {
                verb.node.MenuAction(verb.command);
            }
        }
    }
}
