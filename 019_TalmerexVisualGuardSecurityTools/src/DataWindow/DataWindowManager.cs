/*
 * Reads PowerBuilder DataWindow source as plain text and turns each named control block into an
 * item. ParseDataWindowControls scans for three tokens in turn, cuts out each balanced-parenthesis
 * block, reads its name= value and adds one PBTreeItem per distinct name, tagged with the kind and
 * raw block. Parse is a separate regex-based pass over text, column, compute and button blocks
 * that builds name-keyed VGPBObjectItem entries and sorts them by type name, then name. The two
 * paths share only the base class and do not call each other.
 */
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.DataWindow
{
    /// <summary>
    /// This class Read a PB DataWindow as a text and extracts the controls contained inside DataWindow (text(...), column(...), etc.)
    /// </summary>
    internal class DataWindowManager:VGPBParser
    {

        /// <summary>
        /// Parses the data window controls.
        /// </summary>
        /// <param name="sourceCode">The source code.</param>
        /// <param name="parentFullPath">The parent full path.</param>
        public List<PBTreeItem> ParseDataWindowControls(string sourceCode, string parentFullPath = null)
        {
            var result = new List<PBTreeItem>();

            if (string.IsNullOrWhiteSpace(sourceCode))
                return result;

            // The order of these calls decides which kind wins on a duplicate name: a name first
            // found in a "column=(" block keeps kind "column" even if a later text block uses it.
            ParseBlocks(sourceCode, "column=(", "column", result, parentFullPath);
            ParseBlocks(sourceCode, "text(", "text", result, parentFullPath);
            ParseBlocks(sourceCode, "column(", "column", result, parentFullPath);

            return result;
        }

        private void ParseBlocks(string sourceCode, string token, string kind, List<PBTreeItem> result, string parentFullPath)
        {
            int searchIndex = 0;

            while (searchIndex < sourceCode.Length)
            {
                int tokenIndex = sourceCode.IndexOf(token, searchIndex, StringComparison.OrdinalIgnoreCase);
                if (tokenIndex < 0)
                    break;

                // The last character of every token is '(', so this points at that parenthesis;
                // for "text(" found at index 10 it gives 14.
                int openParenIndex = tokenIndex + token.Length - 1;
                string block = ReadBalancedParenthesisBlock(sourceCode, openParenIndex);

                if (!string.IsNullOrWhiteSpace(block))
                {
                    string name = ExtractName(block);

                    if (!string.IsNullOrWhiteSpace(name) &&
                        !result.Any(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
                    {
                        result.Add(new PBTreeItem
                        {
                            Name = name,
                            FullPath = string.IsNullOrWhiteSpace(parentFullPath)
                                ? name
                                : parentFullPath + "\\" + name,
                            Tag = new PBDataWindowControlTag
                            {
                                Kind = kind,
                                RawDefinition = block
                            }
                        });
                    }

                    // Searching resumes after the whole block, so a matching token nested inside
                    // it is not scanned separately; a 20-character block starting at 14 resumes
                    // the search at 34.
                    searchIndex = openParenIndex + block.Length;
                }
                else
                {
                    // Reached when no closing parenthesis balances the block, so only the token
                    // itself is skipped.
                    searchIndex = tokenIndex + token.Length;
                }
            }
        }

        private string ReadBalancedParenthesisBlock(string text, int openParenIndex)
        {
            // Returns null when the index is out of range or does not point at '(', so callers can
            // treat null as no block.
            if (openParenIndex < 0 || openParenIndex >= text.Length || text[openParenIndex] != '(')
                return null;

            int depth = 0;
            bool inString = false;

            for (int i = openParenIndex; i < text.Length; i++)
            {
                char c = text[i];

                // A double quote toggles string mode, so parentheses inside quoted text are not
                // counted toward the depth.
                if (c == '"')
                {
                    inString = !inString;
                    continue;
                }

                if (inString)
                    continue;

                if (c == '(')
                {
                    depth++;
                    continue;
                }

                if (c == ')')
                {
                    depth--;
                    // For "(a(b)c)" the depth goes 1, 2, 1, 0, and the returned 7-character
                    // substring includes both outer parentheses.
                    if (depth == 0)
                        return text.Substring(openParenIndex, i - openParenIndex + 1);
                }
            }

            // The text ended before the depth returned to zero.
            return null;
        }

        private string ExtractName(string block)
        {
            if (string.IsNullOrWhiteSpace(block))
                return null;

            // Only the first name= in the block is used, even when it sits inside a nested block;
            // "text(name=t_1 x=0)" yields "t_1". Here \w also accepts non-ASCII letters and
            // digits, unlike the ASCII-only class used in Parse.
            Match nameMatch = Regex.Match(
                block,
                @"\bname\s*=\s*(?<name>[A-Za-z_]\w*)",
                RegexOptions.IgnoreCase);

            if (!nameMatch.Success)
                return null;

            return nameMatch.Groups["name"].Value;
        }

        public override Dictionary<string, VGPBObjectItem> Parse(string sourceCode, string parentName = null)
        {
            // Keys compare case-insensitively, so "Col_A" and "col_a" share one entry.
            var result = new Dictionary<string, VGPBObjectItem>(StringComparer.OrdinalIgnoreCase);

            string[] dataWindowObjectTypes = new[]
            {
                "text",
                "column",
                "compute",
                "button"
            };

            string typesPattern = string.Join("|", dataWindowObjectTypes);

            // The body is matched lazily up to the first ')' after the opening parenthesis, not to
            // a balanced one.
            var blockRegex = new Regex(
                @"\b(?<type>" + typesPattern + @")\s*\((?<body>.*?)\)",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            foreach (Match blockMatch in blockRegex.Matches(sourceCode))
            {
                string rawType = blockMatch.Groups["type"].Value;

                Match nameMatch = Regex.Match(
                    blockMatch.Groups["body"].Value,
                    @"\bname\s*=\s*(?<name>[A-Za-z_][A-Za-z0-9_]*)",
                    RegexOptions.IgnoreCase);

                if (!nameMatch.Success)
                    continue;

                string name = nameMatch.Groups["name"].Value;

                // Assigning by key replaces any earlier block with the same name, so the last
                // match in the source wins.
                result[name] = new VGPBObjectItem()
                {
                    Name = name,
                    TypeName = rawType,     // "text" / "column" / "compute" / "button"
                    Type = PBTypeReader.UNKNOWN,
                    SourceCode = blockMatch.Value,
                    ParentName = null,
                    FullPath = string.IsNullOrEmpty(parentName) ? name : parentName + "\\" + name,
                    ImageKey = GetImageKey(rawType),
                    NodeType = VGPBNodeType.TargetObject
                };

                PBTypeReader objectType = PBTypeReader.UNKNOWN;
                if (!string.IsNullOrWhiteSpace(rawType))
                {
                    rawType = rawType.ToUpper().Trim();
                    // "text" maps to TEXT and "column" to COLUMN; "compute" and "button" have no
                    // enum member, so they stay UNKNOWN.
                    if (!Enum.TryParse(rawType, true, out objectType))
                        objectType = PBTypeReader.UNKNOWN;
                }

                result[name].Type = objectType;
            }

            // The sorted entries are copied into a new dictionary that keeps the case-insensitive
            // comparer.
            return result.OrderBy(i => i.Value.TypeName)
                         .ThenBy(i => i.Key)
                         .ToDictionary(kvp => kvp.Key, kvp => kvp.Value, StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Attached as the Tag of each PBTreeItem built by ParseBlocks; Kind holds the kind passed for
    /// the token, and RawDefinition the balanced block including its outer parentheses.
    /// </summary>
    internal class PBDataWindowControlTag
    {
        public string Kind { get; set; }          // text, column
        public string RawDefinition { get; set; } // bloc source complet dans le DW
    }
}
