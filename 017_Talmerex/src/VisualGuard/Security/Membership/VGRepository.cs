using System;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The description of a repository (name, authentication modes...) as shown and edited by the
    /// console; UpdateRepository on the runtime's Repository writes it back.
    /// </summary>
    public class VGRepository
    {
        internal VGRepository(VGSecurityRuntime runtime, VGFileRepositoryHeader header)
        {
            Runtime = runtime;
            Id = header.Id;
            RepositoryName = header.Name;
            Description = header.Description;
            SupportedAuthenticationModes = header.SupportedAuthenticationModes;
            CreationDate = header.CreationDate;
            FormatVersion = header.FormatVersion;
            MaxUsers = header.MaxUsers;
            LogEnabled = header.LogEnabled;
        }

        public VGSecurityRuntime Runtime { get; }
        public Guid Id { get; }
        public string RepositoryName { get; set; }
        public string Description { get; set; }
        public VGAuthenticationMode SupportedAuthenticationModes { get; set; }
        public DateTime CreationDate { get; }
        public int FormatVersion { get; }
        public int MaxUsers { get; }
        public bool LogEnabled { get; set; }

        internal void CopyTo(VGFileRepositoryHeader header)
        {
            header.Name = RepositoryName;
            header.Description = Description;
            header.SupportedAuthenticationModes = SupportedAuthenticationModes;
            header.LogEnabled = LogEnabled;
        }

        public override string ToString() => RepositoryName;
    }
}
