/*
 * Reads the Library Path entries of a project XML file, then gathers source files from the project
 * folders whose names match them. Each matching folder yields one inner map from file name without
 * extension to an item holding its text and kind. The outer map is keyed by the folder's full
 * path. Loading runs in the constructor, so a missing or malformed project file throws there.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader
{
    internal class VGPBProjReader : VGPBReader
    {
        public string PBProjPath { get; set; }
        public List<string> PBLFolderNames { get; set; } = new List<string>();

        internal VGPBProjReader(string pbProjPath)
        {
            PBProjPath = pbProjPath;
            LoadPBLLibraries();
        }

        /// <summary>
        /// Keeps only the non-empty Path attributes of every Library element at any depth,
        /// replacing the default empty list.
        /// </summary>
        private void LoadPBLLibraries()
        {
            var doc = XDocument.Load(PBProjPath);

            PBLFolderNames = doc
                .Descendants("Library")
                .Select(x => x.Attribute("Path")?.Value)
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();
        }

        internal override Dictionary<string, Dictionary<string, VGPBObjectItem>> GetPBObjectItems()
        {
            return GetPBComponentSourceCode();
        }

        /// <summary>
        /// Accepts .SRW, .SRD, .SRM and .SRU in any case, and the caller skips every other
        /// extension.
        /// </summary>
        private bool IsPowerBuilderComponent(string extension)
        {
            var ext = extension.ToUpperInvariant();

            if (ext == ".SRW" || ext == ".SRD" || ext == ".SRM" || ext == ".SRU")
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Maps an extension to its object kind, ignoring case. A null or unlisted extension gives
        /// UNKNOWN.
        /// </summary>
        private PBTypeReader GetPBTypeReader(string ext)
        {
            switch (ext?.ToLowerInvariant())
            {
                case ".srd":
                    return PBTypeReader.DATAWINDOW;
                case ".srf":
                    return PBTypeReader.FUNCTION;
                case ".srm":
                case ".men":
                    return PBTypeReader.MENU;
                case ".srs":
                    return PBTypeReader.STRUCTURE;
                case ".sru":
                    return PBTypeReader.USEROBJECT;
                case ".srw":
                    return PBTypeReader.WINDOW;
            }
            return PBTypeReader.UNKNOWN;
        }


        private Dictionary<string, Dictionary<string, VGPBObjectItem>> GetPBComponentSourceCode()
        {
            var pbObjectItemsDictionary = new Dictionary<string, Dictionary<string, VGPBObjectItem>>();

            DirectoryInfo pbProjDirectory = new DirectoryInfo(Path.GetDirectoryName(PBProjPath));
            // Chercher uniquement les dossiers PBL déclarés dans le .pbproj (PBLFolderNames),
            // et non tous les sous-dossiers du projet (qui peuvent inclure target/, backup/, etc.)
            HashSet<string> folderSet = new HashSet<string>(PBLFolderNames, StringComparer.OrdinalIgnoreCase);
            // Path values are compared, ignoring case, to the bare names of direct subfolders.
            // Only a top-level folder whose name equals a declared Path is read.
            var dirs = pbProjDirectory.EnumerateDirectories("*", SearchOption.TopDirectoryOnly)
                .Where(d => folderSet.Contains(d.Name))
                .Select(d => d.FullName)
                .ToList();

            foreach (string dirName in dirs)
            {
                var pbObjectItem = new VGPBObjectItem();
                var pbComponentDictionary = new Dictionary<string, VGPBObjectItem>();

                DirectoryInfo pbDir = new DirectoryInfo(dirName);
                pbObjectItem.FullPath = dirName;
                pbObjectItem.Name = dirName;

                // Walks every subfolder under the library folder, not only its top level.
                foreach (string fileName in pbDir.EnumerateFiles("*", SearchOption.AllDirectories).Select(x => x.FullName))
                {
                    string extension = Path.GetExtension(fileName);

                    if (IsPowerBuilderComponent(extension.ToUpperInvariant()))
                    {
                        PBTypeReader type = GetPBTypeReader(extension);
                        var child = new VGPBObjectItem
                        {
                            Name = Path.GetFileNameWithoutExtension(fileName),
                            SourceCode = GetSourceCode(fileName, extension),
                            Type = GetPBTypeReader(extension)
                        };
                        
                        // Each of the four accepted extensions maps to one of these kinds, so
                        // every stored child is marked as a calling object.
                        if (child.Type == PBTypeReader.DATAWINDOW || type == PBTypeReader.WINDOW || type == PBTypeReader.MENU || type == PBTypeReader.USEROBJECT)
                        {
                            child.NodeType = VGPBNodeType.CallingObject;
                        }
                        // Keys are case-sensitive and Add throws on a repeat. Two files with the
                        // same base name anywhere in one folder tree therefore stop the whole
                        // load.
                        pbComponentDictionary.Add(child.Name, child);
                    }
                }

                // The outer key is the folder's full path, which is also stored as the folder
                // item's Name and FullPath.
                pbObjectItemsDictionary.Add(pbObjectItem.Name, pbComponentDictionary);
            }

            return pbObjectItemsDictionary;
        }
        
        /// <summary>
        /// Returns null when PblReader classifies the extension as INTERNAL or ERROR, and an empty
        /// string when the file no longer exists. Otherwise it returns the whole file decoded as
        /// UTF-8.
        /// </summary>
        private string GetSourceCode(string filePath, string extension)
        {
            PBTypeReader type = PblReader.GetTypeByExtension(extension);
            
            if (type == PBTypeReader.INTERNAL || type == PBTypeReader.ERROR)
            {
                return null;
            }
            
            FileInfo file = new FileInfo(filePath);
            
            if (!file.Exists)
            {
                return string.Empty;
            }

            return File.ReadAllText(filePath, Encoding.UTF8);
        }
    }
}
