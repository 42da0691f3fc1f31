/*
 * Builds an .xlsx workbook in memory sheet by sheet and writes it in one pass. AddSheet stores
 * each sheet's rows under a cleaned, unique name in the order the sheets are added. Save then
 * writes the package parts into a zip archive: content types, package and workbook relationships,
 * the workbook's sheet list, a two-style stylesheet and one worksheet part per sheet. The Nth
 * sheet added becomes part sheetN.xml with relationship rIdN in every part that refers to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;

namespace Talmerex.VisualGuard.Security.Tools.Documentation
{
    /// <summary>
    /// Writes a workbook of plain sheets (text and whole numbers, first row in bold) as an Office
    /// Open XML spreadsheet (.xlsx).
    /// </summary>
    internal class VGXlsxWriter
    {
        /// <summary>
        /// Sheet names and rows in insertion order; list position i becomes part sheet(i+1).xml and
        /// relationship rId(i+1).
        /// </summary>
        private readonly List<KeyValuePair<string, List<object[]>>> sheets = new List<KeyValuePair<string, List<object[]>>>();

        /// <summary>Adds a sheet; its name is cut to the 31 characters a sheet name may have, and made unique.</summary>
        public void AddSheet(string name, List<object[]> rows)
        {
            string sheetName = CleanName(name);
            string unique = sheetName;
            int index = 2;
            // Names are compared ignoring case. A clash adds " (2)", then " (3)" and so on,
            // cutting the base so the result stays within 31 characters; for example, a
            // 31-character name added twice becomes its first 27 characters plus " (2)".
            while (sheets.Any(s => string.Equals(s.Key, unique, StringComparison.OrdinalIgnoreCase)))
            {
                string suffix = " (" + index.ToString(CultureInfo.InvariantCulture) + ")";
                unique = (sheetName.Length + suffix.Length > 31 ? sheetName.Substring(0, 31 - suffix.Length) : sheetName) + suffix;
                index++;
            }
            sheets.Add(new KeyValuePair<string, List<object[]>>(unique, rows));
        }

        public void Save(string fileName)
        {
            // A workbook needs at least one sheet, so an empty workbook gets a blank sheet named
            // Sheet1.
            if (sheets.Count == 0)
            {
                AddSheet("Sheet1", new List<object[]>());
            }
            // FileMode.Create replaces an existing file; the archive is disposed before the
            // stream, so the zip directory is written before the file closes.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                Write(archive, "[Content_Types].xml", w =>
                {
                    w.WriteStartElement("Types", "http://schemas.openxmlformats.org/package/2006/content-types");
                    Default(w, "rels", "application/vnd.openxmlformats-package.relationships+xml");
                    Default(w, "xml", "application/xml");
                    Override(w, "/xl/workbook.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml");
                    Override(w, "/xl/styles.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml");
                    for (int i = 1; i <= sheets.Count; i++)
                    {
                        Override(w, "/xl/worksheets/sheet" + i.ToString(CultureInfo.InvariantCulture) + ".xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml");
                    }
                    w.WriteEndElement();
                });
                Write(archive, "_rels/.rels", w =>
                {
                    w.WriteStartElement("Relationships", "http://schemas.openxmlformats.org/package/2006/relationships");
                    Relationship(w, "rId1", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "xl/workbook.xml");
                    w.WriteEndElement();
                });
                Write(archive, "xl/_rels/workbook.xml.rels", w =>
                {
                    w.WriteStartElement("Relationships", "http://schemas.openxmlformats.org/package/2006/relationships");
                    for (int i = 1; i <= sheets.Count; i++)
                    {
                        Relationship(w, "rId" + i.ToString(CultureInfo.InvariantCulture), "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet", "worksheets/sheet" + i.ToString(CultureInfo.InvariantCulture) + ".xml");
                    }
                    // Sheets take rId1 to rIdN, so the styles part takes the next id, N+1, and the
                    // two never clash.
                    Relationship(w, "rId" + (sheets.Count + 1).ToString(CultureInfo.InvariantCulture), "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles", "styles.xml");
                    w.WriteEndElement();
                });
                Write(archive, "xl/workbook.xml", w =>
                {
                    w.WriteStartElement("workbook", Main);
                    // Declaring the r prefix on the root lets each sheet's id attribute be written
                    // as r:id, which must name the matching rId in workbook.xml.rels.
                    w.WriteAttributeString("xmlns", "r", null, RelationshipsNamespace);
                    w.WriteStartElement("sheets", Main);
                    for (int i = 1; i <= sheets.Count; i++)
                    {
                        w.WriteStartElement("sheet", Main);
                        w.WriteAttributeString("name", sheets[i - 1].Key);
                        w.WriteAttributeString("sheetId", i.ToString(CultureInfo.InvariantCulture));
                        w.WriteAttributeString("id", RelationshipsNamespace, "rId" + i.ToString(CultureInfo.InvariantCulture));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                });
                Write(archive, "xl/styles.xml", w =>
                {
                    w.WriteStartElement("styleSheet", Main);
                    // Font 0 is the default and font 1 is bold. Cell format 0 uses font 0 and
                    // format 1 uses the bold font, and format 1 is the style s="1" that Sheet
                    // gives the first row. One empty fill and one empty border match the declared
                    // counts of 1.
                    w.WriteStartElement("fonts", Main);
                    w.WriteAttributeString("count", "2");
                    w.WriteStartElement("font", Main);
                    w.WriteEndElement();
                    w.WriteStartElement("font", Main);
                    w.WriteStartElement("b", Main);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteStartElement("fills", Main);
                    w.WriteAttributeString("count", "1");
                    w.WriteStartElement("fill", Main);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteStartElement("borders", Main);
                    w.WriteAttributeString("count", "1");
                    w.WriteStartElement("border", Main);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteStartElement("cellXfs", Main);
                    w.WriteAttributeString("count", "2");
                    w.WriteStartElement("xf", Main);
                    w.WriteAttributeString("fontId", "0");
                    w.WriteEndElement();
                    w.WriteStartElement("xf", Main);
                    w.WriteAttributeString("fontId", "1");
                    w.WriteAttributeString("applyFont", "1");
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                });
                for (int i = 1; i <= sheets.Count; i++)
                {
                    // Sheet i of the list goes to part sheet i, matching the content types,
                    // relationships and workbook entries written above.
                    List<object[]> rows = sheets[i - 1].Value;
                    Write(archive, "xl/worksheets/sheet" + i.ToString(CultureInfo.InvariantCulture) + ".xml", w => Sheet(w, rows));
                }
            }
        }

        private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        private static void Sheet(XmlWriter w, List<object[]> rows)
        {
            w.WriteStartElement("worksheet", Main);
            w.WriteStartElement("sheetData", Main);
            for (int r = 0; r < rows.Count; r++)
            {
                w.WriteStartElement("row", Main);
                // Row numbers in the file start at 1, so list index r becomes row r+1.
                w.WriteAttributeString("r", (r + 1).ToString(CultureInfo.InvariantCulture));
                object[] row = rows[r];
                for (int c = 0; c < row.Length; c++)
                {
                    object value = row[c];
                    // Null and empty-string cells are skipped, leaving a sparse row; the explicit
                    // cell reference keeps the remaining cells in place, for example index 2 of
                    // the first row is C1.
                    if (value == null || (value is string text && text.Length == 0))
                    {
                        continue;
                    }
                    w.WriteStartElement("c", Main);
                    w.WriteAttributeString("r", ColumnName(c) + (r + 1).ToString(CultureInfo.InvariantCulture));
                    // Only the first row uses style 1, the bold font.
                    if (r == 0)
                    {
                        w.WriteAttributeString("s", "1");
                    }
                    // Whole numbers are stored as numeric values with invariant formatting. Every
                    // other value becomes an inline string, converted with the current culture and
                    // with spaces kept.
                    if (value is int number)
                    {
                        w.WriteElementString("v", Main, number.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        w.WriteAttributeString("t", "inlineStr");
                        w.WriteStartElement("is", Main);
                        w.WriteStartElement("t", Main);
                        w.WriteAttributeString("xml", "space", null, "preserve");
                        w.WriteString(Convert.ToString(value, CultureInfo.CurrentCulture));
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
        }

        /// <summary>The letters of a column (0 is A, 26 is AA).</summary>
        private static string ColumnName(int index)
        {
            string name = string.Empty;
            // Bijective base 26: the index is made 1-based, and each step takes (index-1) mod 26
            // as a letter. Trace for 27: index 28 gives remainder 1, B, and leaves 1; that gives
            // remainder 0, A; the result is AB.
            index++;
            while (index > 0)
            {
                int remainder = (index - 1) % 26;
                name = (char)('A' + remainder) + name;
                index = (index - 1) / 26;
            }
            return name;
        }

        private static string CleanName(string name)
        {
            StringBuilder clean = new StringBuilder();
            foreach (char c in name ?? string.Empty)
            {
                // Characters a sheet name cannot contain become underscores. Leading and trailing
                // apostrophes, then spaces, are trimmed; an empty result becomes "Sheet", and
                // anything longer than 31 characters is cut.
                clean.Append("[]:*?/\\".IndexOf(c) >= 0 ? '_' : c);
            }
            string result = clean.ToString().Trim('\'').Trim();
            if (result.Length == 0)
            {
                result = "Sheet";
            }
            return result.Length > 31 ? result.Substring(0, 31) : result;
        }

        private static void Default(XmlWriter w, string extension, string contentType)
        {
            w.WriteStartElement("Default", "http://schemas.openxmlformats.org/package/2006/content-types");
            w.WriteAttributeString("Extension", extension);
            w.WriteAttributeString("ContentType", contentType);
            w.WriteEndElement();
        }

        private static void Override(XmlWriter w, string partName, string contentType)
        {
            w.WriteStartElement("Override", "http://schemas.openxmlformats.org/package/2006/content-types");
            w.WriteAttributeString("PartName", partName);
            w.WriteAttributeString("ContentType", contentType);
            w.WriteEndElement();
        }

        private static void Relationship(XmlWriter w, string id, string type, string target)
        {
            w.WriteStartElement("Relationship", "http://schemas.openxmlformats.org/package/2006/relationships");
            w.WriteAttributeString("Id", id);
            w.WriteAttributeString("Type", type);
            w.WriteAttributeString("Target", target);
            w.WriteEndElement();
        }

        private static void Write(ZipArchive archive, string entryName, Action<XmlWriter> content)
        {
            // Each part is its own zip entry; the XmlWriter is disposed before the entry stream,
            // so its buffered output is flushed into the entry.
            ZipArchiveEntry entry = archive.CreateEntry(entryName, CompressionLevel.Optimal);
            using (Stream stream = entry.Open())
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                // The writer encodes UTF-8 without a byte order mark, and WriteStartDocument(true)
                // puts standalone="yes" in the XML declaration.
                writer.WriteStartDocument(true);
                content(writer);
                writer.WriteEndDocument();
            }
        }
    }
}
