using System;
using System.IO;
using System.Linq;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.Domain.ActiveDirectory
{
    /// <summary>
    /// An account of the local computer, found by its name ("name", ".\name" or "COMPUTER\name"): on
    /// Windows through the system's account names, elsewhere among the users of /etc/passwd, whose
    /// identifiers are given in the S-1-22-1-uid form that maps Unix users to security identifiers.
    /// </summary>
    public class VGActiveDirectoryAccount : VGActiveDirectoryEntity, VGIActiveDirectoryAccount
    {
        private VGActiveDirectoryAccount(string name, SecurityIdentifier sid)
        {
            Name = Environment.MachineName + "\\" + name;
            Path = "WinNT://" + Environment.MachineName + "/" + name;
            SidValue = sid.Value;
            Sid = new byte[sid.BinaryLength];
            sid.GetBinaryForm(Sid, 0);
        }

        /// <summary>An account found in a directory: its name (DOMAIN\name), its path in the directory and the binary form of its security identifier.</summary>
        public VGActiveDirectoryAccount(string name, string path, byte[] sid, VGDomainType domainType)
        {
            Name = name;
            Path = path;
            Sid = sid;
            SidValue = new SecurityIdentifier(sid, 0).Value;
            DomainType = domainType;
        }

        public VGDomainType DomainType { get; } = VGDomainType.LocalComputer;

        /// <summary>The account of this computer with that name, or null when there is none.</summary>
        public static VGActiveDirectoryAccount Find(string accountName)
        {
            string name = (accountName ?? string.Empty).Trim();
            int separator = name.IndexOf('\\');
            if (separator >= 0)
            {
                string domain = name.Substring(0, separator);
                if (domain != "." && !string.Equals(domain, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
                name = name.Substring(separator + 1);
            }
            if (name.Length == 0)
            {
                return null;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                try
                {
                    SecurityIdentifier sid = (SecurityIdentifier)new NTAccount(Environment.MachineName, name).Translate(typeof(SecurityIdentifier));
                    return new VGActiveDirectoryAccount(name, sid);
                }
                catch (IdentityNotMappedException)
                {
                    return null;
                }
            }
            const string passwd = "/etc/passwd";
            if (!File.Exists(passwd))
            {
                return null;
            }
            string[] fields = File.ReadAllLines(passwd).Select(l => l.Split(':')).FirstOrDefault(f => f.Length > 2 && f[0] == name);
            return fields == null ? null : new VGActiveDirectoryAccount(name, new SecurityIdentifier("S-1-22-1-" + fields[2]));
        }
    }
}
