/*
 * Gives a node a site so that a property grid can ask it for IMenuCommandService and list the
 * node's designer verbs. The site reports no container and no design mode. Its name is the node's
 * display name, and setting the name is ignored. Verbs live on the node: Verbs, AddVerb and
 * RemoveVerb forward to it. Plain menu commands, their removal and context menu requests are
 * ignored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The site a node has while it offers designer verbs: through it the property grid finds the
    /// node's verbs (IMenuCommandService) and shows them as commands under the properties.
    /// </summary>
    internal sealed class NodeSite : ISite, IMenuCommandService
    {
        private readonly Node node;

        internal NodeSite(Node node)
        {
            this.node = node;
        }

        public IComponent Component
        {
            get { return this.node; }
        }

        public IContainer Container
        {
            get { return null; }
        }

        public bool DesignMode
        {
            get { return false; }
        }

        public string Name
        {
            get { return this.node.DisplayName; }
            set { }
        }

        public object GetService(Type serviceType)
        {
            // Only IMenuCommandService is answered, by the site itself; any other service type
            // gets null.
            return serviceType == typeof(IMenuCommandService) ? this : null;
        }

        public DesignerVerbCollection Verbs
        {
            get { return this.node.DesignerVerbs; }
        }

        public void AddCommand(MenuCommand command)
        {
        }

        public void AddVerb(DesignerVerb verb)
        {
            this.node.AddVerb(verb);
        }

        /// <summary>
        /// Returns the first of the node's verbs whose CommandID matches, or null when none does.
        /// </summary>
        public MenuCommand FindCommand(CommandID commandID)
        {
            foreach (DesignerVerb verb in this.node.DesignerVerbs)
            {
                if (verb.CommandID == commandID)
                {
                    return verb;
                }
            }
            return null;
        }

        public bool GlobalInvoke(CommandID commandID)
        {
            // When no verb has the ID, nothing is invoked and false is returned.
            MenuCommand command = FindCommand(commandID);
            if (command == null)
            {
                return false;
            }
            command.Invoke();
            return true;
        }

        public void RemoveCommand(MenuCommand command)
        {
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            this.node.RemoveVerb(verb);
        }

        public void ShowContextMenu(CommandID menuID, int x, int y)
        {
        }
    }
}
