/*
 * Turns menu source text into a case-insensitive map of its nested menu items, one entry for each
 * "type … from … within …" line. Each item records its parent's name and path. It is linked to its
 * parent's Id only when that parent was itself declared earlier in the same text.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Menu
{
    internal class MenuManager : VGPBParser
    {
        public override Dictionary<string, VGPBObjectItem> Parse(string sourceCode, string parent)
        {
            var children = new Dictionary<string, VGPBObjectItem>(StringComparer.OrdinalIgnoreCase);

            if (string.IsNullOrWhiteSpace(sourceCode))
            {
                return children;
            }

            // Each whole line must read "type name from ancestor within parent" and nothing else,
            // ignoring case and surrounding spaces. The ancestor may carry one backtick-qualified
            // part, as in "m_base`m_file".
            var regex = new Regex(
                @"(?im)^\s*type\s+(?<name>[A-Za-z_][A-Za-z0-9_]*)\s+from\s+(?<from>[A-Za-z_][A-Za-z0-9_]*(?:`[A-Za-z_][A-Za-z0-9_]*)?)\s+within\s+(?<parent>[A-Za-z_][A-Za-z0-9_]*)\s*$",
                RegexOptions.IgnoreCase | RegexOptions.Multiline
            );

            MatchCollection matches = regex.Matches(sourceCode);

            foreach (Match match in matches)
            {
                string menuName = match.Groups["name"].Value.Trim();
                string menuFrom = match.Groups["from"].Value.Trim();
                string menuParent = match.Groups["parent"].Value.Trim();

                // The first declaration of a name wins, compared without case, and later repeats
                // are skipped.
                if (!children.ContainsKey(menuName))
                {
                    // For "type m_file from menu within m_main" this gives FullPath
                    // "m_main\m_file" and Tag "menu".
                    children[menuName] = new VGPBObjectItem
                    {
                        Name = menuName,
                        TypeName = "menu",
                        Type = PBTypeReader.MENU,
                        ParentName = menuParent,
                        FullPath = menuParent + "\\" + menuName,
                        ImageKey = "menu",
                        Tag = menuFrom,
                        NodeType = VGPBNodeType.TargetObject
                    };

                    // Order matters here: a parent declared after its child leaves the child's
                    // ParentId unset.
                    if (children.ContainsKey(menuParent))
                    {
                        children[menuName].ParentId = children[menuParent].Id;
                    }
                }
            }

            return children;
        }
    }
}
