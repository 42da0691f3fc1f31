using System;
using System.Collections;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The children of a node. Adding or removing through the collection goes through the owner,
    /// so that parents, events and the tree stay in step.
    /// </summary>
    public class NodeCollection : IEnumerable<Node>, ICollection
    {
        private readonly Node owner;
        private readonly List<Node> list = new List<Node>();

        internal NodeCollection(Node owner)
        {
            this.owner = owner;
        }

        public Node Owner
        {
            get { return this.owner; }
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public Node this[int index]
        {
            get { return this.list[index]; }
        }

        /// <summary>
        /// The first child with this name (case ignored), or null.
        /// </summary>
        public Node this[string name]
        {
            get { return this.owner.FindChild(name); }
        }

        public void Add(Node node)
        {
            this.owner.AddNode(node);
        }

        public void AddRange(IEnumerable<Node> nodes)
        {
            foreach (Node node in new List<Node>(nodes))
            {
                this.owner.AddNode(node);
            }
        }

        /// <summary>
        /// Removes the child from this node (saving the change) and disposes it.
        /// </summary>
        public void Remove(Node node)
        {
            if (node != null && node.Parent == this.owner)
            {
                node.RemoveNode(true);
            }
        }

        /// <summary>
        /// Removes the child from this node and disposes it, saving the change when saveData.
        /// </summary>
        public void Remove(Node node, bool saveData)
        {
            if (node != null && node.Parent == this.owner)
            {
                node.RemoveNode(saveData);
            }
        }

        /// <summary>
        /// True when a child has this internal name (kind prefix and name, case ignored).
        /// </summary>
        public bool ContainsInternalName(string internalName)
        {
            foreach (Node node in this.list)
            {
                if (string.Equals(node.InternalName, internalName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveAt(int index)
        {
            Remove(this.list[index]);
        }

        /// <summary>
        /// Removes every child, without saving.
        /// </summary>
        public void Clear()
        {
            Clear(false);
        }

        /// <summary>
        /// Removes every child, saving each removal when saveData.
        /// </summary>
        public void Clear(bool saveData)
        {
            foreach (Node node in this.list.ToArray())
            {
                node.RemoveNode(saveData);
            }
        }

        public bool Contains(Node node)
        {
            return this.list.Contains(node);
        }

        public int IndexOf(Node node)
        {
            return this.list.IndexOf(node);
        }

        public Node[] ToArray()
        {
            return this.list.ToArray();
        }

        internal void AddInternal(Node node)
        {
            this.list.Add(node);
        }

        internal bool RemoveInternal(Node node)
        {
            return this.list.Remove(node);
        }

        internal void ClearInternal()
        {
            this.list.Clear();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)this.list).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)this.list).SyncRoot; }
        }
    }
}
