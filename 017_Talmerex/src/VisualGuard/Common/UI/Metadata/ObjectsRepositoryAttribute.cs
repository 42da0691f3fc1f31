using System;

namespace Talmerex.VisualGuard.Common.UI.Metadata
{
    /// <summary>
    /// Names the class that keeps the objects a kind of node shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ObjectsRepositoryAttribute : Attribute
    {
        private readonly Type repositoryType;

        public ObjectsRepositoryAttribute(Type repositoryType)
        {
            this.repositoryType = repositoryType;
        }

        public Type RepositoryType
        {
            get { return this.repositoryType; }
        }
    }
}
