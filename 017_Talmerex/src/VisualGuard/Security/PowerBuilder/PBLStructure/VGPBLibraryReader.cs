/*
 * Lists the objects of a PowerBuilder target. Read takes the library paths that Libraries resolves
 * and handles each by what it is on disk. In a folder, each exported source file is one object,
 * named by its file, typed by its extension and described by its export comment. In a library
 * file, the raw bytes are searched as ASCII and as UTF-16 text for object names that carry such an
 * extension. Component builds each record and Type maps the extension to its kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;

namespace Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure
{
    /// <summary>
    /// Lists the objects of a PowerBuilder target: the libraries named by the LibList of its .pbt
    /// file (or the libraries of a folder); a library is either a folder of exported sources (.srd,
    /// .srw, ...) or a .pbl file, whose directory entries carry the names of its objects.
    /// </summary>
    internal static class VGPBLibraryReader
    {
        /// <summary>
        /// Matches a name of up to 40 characters, starting with a letter or underscore, then a dot
        /// and an sr extension; for "w_main.srw" group 1 is "w_main" and group 2 is "srw".
        /// </summary>
        private static readonly Regex EntryName = new Regex(@"([A-Za-z_][A-Za-z0-9_$#%-]{0,39})\.(sr[adwmufsqpjx])\b", RegexOptions.CultureInvariant);
        private static readonly Regex LibList = new Regex(@"^\s*LibList\s+""([^""]*)""", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        /// <summary>
        /// Multiline, so $ stops at each line end; the Trim in Read drops a trailing carriage
        /// return.
        /// </summary>
        private static readonly Regex ExportComment = new Regex(@"\$PBExportComments\$(.*)$", RegexOptions.Multiline);

        public static List<VGPBComponentStructure> Read(string targetPath)
        {
            List<VGPBComponentStructure> components = new List<VGPBComponentStructure>();
            foreach (string library in Libraries(targetPath))
            {
                if (Directory.Exists(library))
                {
                    foreach (string file in Directory.GetFiles(library, "*.sr?"))
                    {
                        string text = File.ReadAllText(file);
                        Match comment = ExportComment.Match(text);
                        components.Add(Component(Path.GetFileNameWithoutExtension(file), Path.GetExtension(file).TrimStart('.'), library, comment.Success ? comment.Groups[1].Value.Trim() : null));
                    }
                }
                else if (File.Exists(library))
                {
                    byte[] data = File.ReadAllBytes(library);
                    HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    // Names may be stored as single-byte or as UTF-16 text, so both decodings are
                    // searched; the set, kept per library and ignoring case, lists a name found in
                    // both only once.
                    foreach (string text in new[] { Encoding.ASCII.GetString(data), Encoding.Unicode.GetString(data) })
                    {
                        foreach (Match match in EntryName.Matches(text))
                        {
                            if (seen.Add(match.Value))
                            {
                                components.Add(Component(match.Groups[1].Value, match.Groups[2].Value, library, null));
                            }
                        }
                    }
                }
            }
            // Objects come in library order; the same name in two libraries appears twice.
            return components;
        }

        private static IEnumerable<string> Libraries(string targetPath)
        {
            if (Directory.Exists(targetPath))
            {
                string target = Directory.GetFiles(targetPath, "*.pbt").FirstOrDefault();
                if (target == null)
                {
                    // Without a .pbt, every .pbl file and every folder named *.pbl is a library.
                    return Directory.GetFiles(targetPath, "*.pbl").Concat(Directory.GetDirectories(targetPath, "*.pbl"));
                }
                targetPath = target;
            }
            if (!File.Exists(targetPath))
            {
                throw new FileNotFoundException("the PowerBuilder target cannot be found", targetPath);
            }
            if (!string.Equals(Path.GetExtension(targetPath), ".pbt", StringComparison.OrdinalIgnoreCase))
            {
                // Any other file is read as the only library.
                return new[] { targetPath };
            }
            Match list = LibList.Match(File.ReadAllText(targetPath));
            string folder = Path.GetDirectoryName(Path.GetFullPath(targetPath));
            // Doubled backslashes are collapsed and the list is split on semicolons, each entry
            // taken relative to the .pbt's folder: "a.pbl;lib\\b.pbl" gives folder/a.pbl and
            // folder/lib/b.pbl. No LibList yields no libraries.
            return list.Success
                ? list.Groups[1].Value.Replace("\\\\", "\\").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(l => Path.Combine(folder, l.Trim().Replace('\\', Path.DirectorySeparatorChar)))
                : Enumerable.Empty<string>();
        }

        private static VGPBComponentStructure Component(string name, string extension, string library, string description)
        {
            // LibraryName keeps only the file or folder name of the library path; a missing
            // comment becomes empty.
            return new VGPBComponentStructure { Name = name, ComponentType = Type(extension), LibraryName = Path.GetFileName(library), Description = description ?? string.Empty };
        }

        private static VGPBTypeReader Type(string extension)
        {
            // Lower-cased, so SRW and srw give the same kind; any other extension gives Unknown.
            switch (extension.ToLowerInvariant())
            {
                case "sra": return VGPBTypeReader.Application;
                case "srd": return VGPBTypeReader.DataWindow;
                case "srw": return VGPBTypeReader.Window;
                case "srm": return VGPBTypeReader.Menu;
                case "sru": return VGPBTypeReader.UserObject;
                case "srf": return VGPBTypeReader.Function;
                case "srs": return VGPBTypeReader.Structure;
                case "srq": return VGPBTypeReader.Query;
                case "srp": return VGPBTypeReader.Pipeline;
                case "srj": return VGPBTypeReader.Project;
                case "srx": return VGPBTypeReader.Proxy;
                default: return VGPBTypeReader.Unknown;
            }
        }
    }
}
