/*
 * Reads window or DataWindow source in three ways. GetParentName returns the ancestor of the first
 * global type declaration. ParseForwardControls lists the forward-block declarations as tree
 * items, scanning the whole source when no block exists. Parse reads the same block into a
 * case-insensitive map of typed items and returns nothing when the block is missing.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader;
using System.Text.RegularExpressions;
using System;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Window
{
    class WindowManager : VGPBParser
    {
        /// <summary>
        /// Parcourt un fichier source .srw ou .srd et retourne le nom de la fenêtre parent.
        /// </summary>
        public string GetParentName(string sourceCode)
        {
            // Blank source, or source with no "global type … from …" text, gives null. For "global
            // type w_orders from w_base" the result is "w_base".
            if (string.IsNullOrWhiteSpace(sourceCode))
            {
                return null;
            }

            var match = Regex.Match(sourceCode, @"global\s+type\s+\w+\s+from\s+(?<parent>\w+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return null;
            }

            return match.Groups["parent"].Value;

        }

        /// <summary>
        /// Parcourt UNIQUEMENT le bloc forward du source .srw
        /// et retourne les contrôles physiquement présents dans la fenêtre.
        /// Exclut les contrôles hérités du parent.
        /// </summary>
        public List<PBTreeItem> ParseForwardControls(string sourceCode, string parentFullPath = null)
        {
            var children = new List<PBTreeItem>();

            if (string.IsNullOrWhiteSpace(sourceCode))
            {
                return children;
            }

            // Extraire uniquement le bloc forward ... end forward
            var forwardMatch = Regex.Match(
                sourceCode,
                @"forward(?<body>[\s\S]*?)end\s+forward",
                RegexOptions.IgnoreCase);

            // Without a forward block the whole source is scanned, so declarations elsewhere are
            // listed as well.
            string forwardBody = forwardMatch.Success
                ? forwardMatch.Groups["body"].Value
                : sourceCode;

            // Each part is a run of word characters, so a declaration whose ancestor is qualified
            // with a backtick is not matched.
            var regex = new Regex(
                @"type\s+(?<name>\w+)\s+from\s+(?<kind>\w+)\s+within\s+(?<parent>\w+)",
                RegexOptions.IgnoreCase);

            foreach (Match match in regex.Matches(forwardBody))
            {
                var name   = match.Groups["name"].Value;
                var kind   = match.Groups["kind"].Value;
                var parent = match.Groups["parent"].Value;

                // FullPath appends the name to parentFullPath with a backslash, or is the bare
                // name when no path is given.
                children.Add(new PBTreeItem
                {
                    Name     = name,
                    FullPath = string.IsNullOrWhiteSpace(parentFullPath) ? name : parentFullPath + "\\" + name,
                    Tag      = new PBControlTag { ControlType = kind, WithinObject = parent }
                });
            }

            return children;
        }

        /// <summary>
        /// Parcourt UNIQUEMENT le bloc forward du source .srw
        /// et retourne les contrôles physiquement présents dans la fenêtre.
        /// Exclut les contrôles hérités du parent.
        /// </summary>
        public override Dictionary<string, VGPBObjectItem> Parse(string sourceCode, string parent)
        {
            var children = new Dictionary<string, VGPBObjectItem>(StringComparer.OrdinalIgnoreCase);

            if (string.IsNullOrWhiteSpace(sourceCode))
            {
                return children;
            }

            // Extraire uniquement le bloc forward ... end forward
            var forwardMatch = Regex.Match(
                sourceCode,
                @"\bforward\b(?<body>[\s\S]*?)\bend\s+forward\b",
                RegexOptions.IgnoreCase);

            // Unlike ParseForwardControls, there is no fallback to the whole source here.
            if (!forwardMatch.Success)
            {
                return children;
            }

            // Value includes the forward and end forward keywords themselves, which do not fit the
            // declaration pattern below.
            string forwardBody = forwardMatch.Value;

            // Names must start with a letter or underscore, and "end type" must begin a line right
            // after the declaration. Declarations with a body of their own are therefore not
            // returned.
            var regex = new Regex(
                @"type\s+(?<name>[A-Za-z_]\w*)\s+from\s+(?<typename>[A-Za-z_]\w*)\s+within\s+(?<parent>[A-Za-z_]\w*)\s*[\r\n]+end\s+type",
                RegexOptions.IgnoreCase | RegexOptions.Multiline);

            foreach (Match match in regex.Matches(forwardBody))
            {
                var name = match.Groups["name"].Value;
                var typeName = match.Groups["typename"].Value;
                var parentName = match.Groups["parent"].Value;

                // A repeated name, compared without case, overwrites the earlier entry, and
                // ImageKey is the type name exactly as written. For "type cb_ok from commandbutton
                // within w_orders" the item's FullPath is "w_orders\cb_ok".
                children[name] = new VGPBObjectItem
                {
                    Name = name,
                    TypeName = typeName,
                    Type = PBTypeReader.UNKNOWN,
                    ParentName = parentName,
                    FullPath = parentName + "\\" + name,
                    SourceCode = match.Value,
                    ImageKey = typeName,
                    NodeType = VGPBNodeType.TargetObject
                };

                // The type name is looked up among PBTypeReader member names, ignoring case. A
                // name with no such member stays UNKNOWN.
                PBTypeReader type = PBTypeReader.UNKNOWN;

                if (!string.IsNullOrWhiteSpace(typeName))
                {
                    typeName = typeName.ToUpper().Trim();
                    if (!Enum.TryParse(typeName, true, out type))
                    {
                        type = PBTypeReader.UNKNOWN;
                    }
                }

                children[name].Type = type;
            }

            return children;
        }
    }
}
