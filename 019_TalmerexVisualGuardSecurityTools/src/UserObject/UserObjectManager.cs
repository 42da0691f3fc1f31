/*
 * Extracts child controls from user object source in two forms. ParseForwardControls lists each
 * "type … from … within …" declaration of the forward block as a tree item tagged with its control
 * type and container. Parse scans the whole source for declarations followed directly by "end
 * type" and skips the userobject itself. It returns items typed from their declared type name,
 * ordered by that name.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// User Object Manager
/// Extends VGPBParser
/// </summary>
namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.UserObject
{
    internal class UserObjectManager : VGPBParser
    {
        /// <summary>
        /// Parcourt UNIQUEMENT le bloc forward du source .sru
        /// et retourne les contrôles physiquement présents dans l'objet.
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

            // The lazy match stops at the first "end forward". Without such a block the whole
            // source is scanned, so declarations outside it are listed too.
            string forwardBody = forwardMatch.Success
                ? forwardMatch.Groups["body"].Value
                : sourceCode; // fallback si pas de forward block

            // Each part is a run of word characters only, so a declaration whose ancestor is
            // qualified with a backtick is not matched.
            var regex = new Regex(
                @"type\s+(?<name>\w+)\s+from\s+(?<controltype>\w+)\s+within\s+(?<parent>\w+)",
                RegexOptions.IgnoreCase);

            foreach (Match match in regex.Matches(forwardBody))
            {
                var name        = match.Groups["name"].Value;
                var controlType = match.Groups["controltype"].Value;
                var parent      = match.Groups["parent"].Value;

                var child = new PBTreeItem
                {
                    Name     = name,
                    FullPath = string.IsNullOrWhiteSpace(parentFullPath) ? name : parentFullPath + "\\" + name,
                    Tag      = new PBControlTag
                    {
                        ControlType  = controlType,
                        WithinObject = parent
                    }
                };

                children.Add(child);
            }

            return children;
        }

        public override Dictionary<string, VGPBObjectItem> Parse(string sourceCode, string parent)
        {
            var children = new Dictionary<string, VGPBObjectItem>(StringComparer.OrdinalIgnoreCase);

            if (string.IsNullOrWhiteSpace(sourceCode))
            {
                return children;
            }

            // After the declaration, optional spaces and at least one line break must lead
            // straight to "end type" at the start of a line. A declaration with a body of its own,
            // or with an indented "end type", is left out.
            var regex = new Regex(
                @"type\s+(?<name>\w+)\s+from\s+(?<typename>\w+)\s+within\s+(?<parent>\w+)\s*[\r\n]+end\s+type",
                RegexOptions.IgnoreCase | RegexOptions.Multiline);

            MatchCollection matches = regex.Matches(sourceCode);

            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                if (match.Success)
                {
                    var name = match.Groups["name"].Value;
                    var typeName = match.Groups["typename"].Value;
                    var parentName = match.Groups["parent"].Value;

                    if (!string.IsNullOrWhiteSpace(typeName) &&
                        typeName.Equals("userobject", StringComparison.OrdinalIgnoreCase))
                    {
                        // Ignore userobject itself
                        continue;
                    }

                    // A later declaration with the same name, compared without case, replaces the
                    // earlier one.
                    children[name] = new VGPBObjectItem
                    {
                        Name = name,
                        TypeName = typeName,
                        Type = PBTypeReader.UNKNOWN,
                        SourceCode = match.Value,
                        ParentName = parentName,
                        FullPath = parentName + "\\" + name,
                        ImageKey = GetImageKey(typeName),
                        NodeType = VGPBNodeType.TargetObject
                    };

                    // The type name is matched against PBTypeReader member names, ignoring case. A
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
            }

            // The map is rebuilt from the entries sorted by type name, then by name, keeping the
            // case-insensitive key comparer.
            return children
                .OrderBy(i => i.Value.TypeName)
                .ThenBy(i => i.Key)
                .ToDictionary(
                    kvp => kvp.Key,
                    kvp => kvp.Value,
                    StringComparer.OrdinalIgnoreCase);
        }
    }
}
