namespace Talmerex.VisualGuard.Security.Domain.ActiveDirectory
{
    /// <summary>An entry of a directory (account or group): its name ("DOMAIN\name"), its path in the directory and its security identifier.</summary>
    public abstract class VGActiveDirectoryEntity
    {
        public string Name { get; protected set; }

        public string Path { get; protected set; }

        /// <summary>The binary form of the security identifier.</summary>
        public byte[] Sid { get; protected set; }

        /// <summary>The text form of the security identifier (S-1-...).</summary>
        public string SidValue { get; protected set; }

        public override string ToString() => Name;
    }
}
