using System;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>The name a kind of security action is shown under.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class VGActionDisplayNameAttribute : Attribute
    {
        public VGActionDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }

        /// <summary>Same as <see cref="DisplayName"/> (the name the loaders of secured applications read).</summary>
        public string Name => DisplayName;
    }
}
