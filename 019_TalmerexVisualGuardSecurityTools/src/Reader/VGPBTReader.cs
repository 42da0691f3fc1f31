/*
 * Reads a target file's library list and opens each listed library, collecting its window,
 * DataWindow, menu and user object sources. The result maps each library path to a map from entry
 * name to an item holding the entry's decoded text. A library file that does not exist still gets
 * an empty map. The target file is read in the constructor, so a missing file throws there.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader
{
    internal class VGPBTReader : VGPBReader
    {
        public string PBTFileName { get; set; }
        public List<string> PBLFileNames { get; set; } = new List<string>();

        internal VGPBTReader(string pbtPath)
        {
            PBTFileName = pbtPath;
            string pbtContent = File.ReadAllText(PBTFileName);
            PBLFileNames = GetLibList(pbtContent, pbtPath);
        }

        /// <summary>
        /// Uses only the first LibList "..." value; its entries are split on semicolons, trimmed
        /// and resolved against the target's folder. For "dir\app.pbt" with LibList
        /// "a.pbl;lib\b.pbl;" the result is "dir\a.pbl" and "dir\lib\b.pbl", and the trailing empty
        /// entry is dropped. Blank content or a missing LibList gives an empty list.
        /// </summary>
        private List<string> GetLibList(string pbtContent, string pbtFilePath)
        {
            if (string.IsNullOrWhiteSpace(pbtContent))
            {
                return new List<string>();
            }

            Match match = Regex.Match(pbtContent, @"LibList\s+""([^""]+)""", RegexOptions.IgnoreCase);
            if (!match.Success) return new List<string>();

            string libListValue = match.Groups[1].Value;
            string baseDirectory = Path.GetDirectoryName(pbtFilePath);

            return libListValue.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(lib => lib.Trim())
                .Select(lib => Path.Combine(baseDirectory ?? string.Empty, lib))
                .ToList();
        }

        internal override Dictionary<string, Dictionary<string, VGPBObjectItem>> GetPBObjectItems()
        {
            var pbObjectItemsDictionary = new Dictionary<string, Dictionary<string, VGPBObjectItem>>();

            // A library path listed twice makes the outer Add throw, because the keys are the
            // paths as built.
            foreach (string pblFilePath in PBLFileNames)
            {
                var pbObjectItem = new VGPBObjectItem();
                var pbComponentDictionary = new Dictionary<string, VGPBObjectItem>();

                pbObjectItem.FullPath = pblFilePath;
                pbObjectItem.Name = pblFilePath;

                // The using block disposes the reader on every path, including the continue below.
                using (PblReader pblReader = new PblReader(pblFilePath, false))
                {
                    if (!pblReader.IsFileExist)
                    {
                        // Ajouter quand même une entrée vide pour continuer le chargement des autres PBL
                        pbObjectItemsDictionary.Add(pbObjectItem.Name, pbComponentDictionary);
                        continue;
                    }

                    foreach (PblEntry pblEntry in pblReader.Entries)
                    {

                        // Only source entries of the four listed kinds are kept, and their text is
                        // converted with the library's own encoding.
                        if (pblEntry.IsSource)
                        {
                            if (pblEntry.Type == PBTypeReader.DATAWINDOW || pblEntry.Type == PBTypeReader.WINDOW || pblEntry.Type == PBTypeReader.MENU || pblEntry.Type == PBTypeReader.USEROBJECT)
                            {
                                var child = new VGPBObjectItem
                                {
                                    Name = pblEntry.Name,
                                    SourceCode = pblReader.ConvertToEncoding(pblReader.GetContentAsString(pblEntry), pblReader.Encoding),
                                    Type = pblEntry.Type,
                                    NodeType = VGPBNodeType.CallingObject
                                };
                                // Entry names must be unique within one library, because Add
                                // throws on a repeat.
                                pbComponentDictionary.Add(pblEntry.Name, child);
                            }
                        }
                    }
                }

                // Toujours ajouter la PBL, même si elle est vide (aucun composant de type DATAWINDOW, WINDOW ou MENU)
                pbObjectItemsDictionary.Add(pbObjectItem.Name, pbComponentDictionary);
            }

            return pbObjectItemsDictionary;
        }
    }
}
