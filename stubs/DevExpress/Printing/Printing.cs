// Stand-in for DevExpress.XtraPrinting: export options and the writers behind the grid and chart
// exports (a table to an .xlsx workbook or to a PDF document) and print previews through Windows
// Forms printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class ExportOptionsBase { }

    public class XlsxExportOptions : ExportOptionsBase
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }
        public XlsxExportOptions(TextExportMode textExportMode, bool showGridLines) : this(textExportMode) { ShowGridLines = showGridLines; }
        public XlsxExportOptions(TextExportMode textExportMode, bool showGridLines, bool exportHyperlinks) : this(textExportMode, showGridLines) { ExportHyperlinks = exportHyperlinks; }
        public TextExportMode TextExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public bool ExportHyperlinks { get; set; } = true;
        public string SheetName { get; set; } = "Sheet";
    }


    /// <summary>Writes a table (header line and rows of text) as a one-sheet .xlsx workbook.</summary>
    public static class XlsxWriter
    {
        /// <summary>
        /// The workbook holds bare values with no styles, column widths or number formats. A
        /// DevExpress grid export to XLSX carries the grid's formatting. This writer also takes no
        /// TextExportMode.
        /// </summary>
        public static void Write(string path, string sheetName, IList<string> header, IEnumerable<IList<string>> rows)
        {
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Entry(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"" + SecurityElement.Escape(string.IsNullOrEmpty(sheetName) ? "Sheet" : sheetName) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                int r = 1;
                AppendRow(sb, r++, header);
                foreach (var row in rows) AppendRow(sb, r++, row);
                sb.Append("</sheetData></worksheet>");
                Entry(zip, "xl/worksheets/sheet1.xml", sb.ToString());
            }
        }

        private static void AppendRow(StringBuilder sb, int r, IList<string> cells)
        {
            sb.Append("<row r=\"").Append(r).Append("\">");
            for (int c = 0; c < cells.Count; c++)
            {
                string v = cells[c] ?? "";
                sb.Append("<c r=\"").Append(ColumnName(c)).Append(r);
                // Any cell whose text parses as an invariant-culture number becomes a numeric
                // cell, so text such as "1e3" is stored as 1000. Nothing here matches the
                // DevExpress Text mode, which keeps display text as strings.
                if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && v.Trim().Length > 0)
                    sb.Append("\"><v>").Append(d.ToString(CultureInfo.InvariantCulture)).Append("</v></c>");
                else
                    sb.Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(v)).Append("</t></is></c>");
            }
            sb.Append("</row>");
        }

        private static string ColumnName(int index)
        {
            string s = "";
            for (index++; index > 0; index = (index - 1) / 26) s = (char)('A' + (index - 1) % 26) + s;
            return s;
        }

        private static void Entry(ZipArchive zip, string name, string text)
        {
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text);
        }
    }

    /// <summary>Writes small PDF documents: a table as lines of text, or one page holding an image.</summary>
    public static class PdfWriter
    {
        /// <summary>
        /// A DevExpress PDF export draws the grid as it prints, but here the table is plain Courier
        /// text. Columns are cut to 40 characters, characters outside printable ASCII become '?',
        /// and each page holds 60 lines.
        /// </summary>
        public static void WriteTable(string path, IList<string> header, IEnumerable<IList<string>> rows)
        {
            var all = new List<IList<string>> { header };
            all.AddRange(rows);
            int cols = header.Count;
            var widths = Enumerable.Range(0, cols).Select(c => Math.Min(40, all.Max(r => c < r.Count ? (r[c] ?? "").Length : 0))).ToArray();
            var lines = all.Select(r => string.Join("  ", Enumerable.Range(0, cols).Select(c => Fit(c < r.Count ? r[c] : "", widths[c])))).ToList();
            lines.Insert(1, new string('-', Math.Min(150, lines[0].Length)));
            const int perPage = 60;
            var pages = new List<string>();
            for (int i = 0; i < lines.Count; i += perPage)
            {
                var sb = new StringBuilder("BT /F1 8 Tf 10 TL 30 810 Td\n");
                foreach (var l in lines.Skip(i).Take(perPage)) sb.Append('(').Append(Escape(l)).Append(") Tj T*\n");
                sb.Append("ET");
                pages.Add(sb.ToString());
            }
            Write(path, pages.Select(p => (p, (byte[])null, 0, 0)).ToList(), 595, 842, true);
        }

        public static void WriteImagePage(string path, byte[] jpeg, int width, int height)
        {
            string content = "q " + width + " 0 0 " + height + " 0 0 cm /Im1 Do Q";
            Write(path, new List<(string, byte[], int, int)> { (content, jpeg, width, height) }, width, height, false);
        }

        private static string Fit(string s, int w) { s = (s ?? "").Replace('\r', ' ').Replace('\n', ' '); return s.Length > w ? s.Substring(0, Math.Max(0, w - 1)) + "~" : s.PadRight(w); }
        private static string Escape(string s) => new string((s ?? "").Select(ch => ch < 32 || ch > 126 ? '?' : ch).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        private static void Write(string path, List<(string content, byte[] image, int iw, int ih)> pages, int pw, int ph, bool font)
        {
            var objects = new List<byte[]>();
            int Add(string s) { objects.Add(Encoding.ASCII.GetBytes(s)); return objects.Count; }
            int AddBytes(byte[] b) { objects.Add(b); return objects.Count; }
            Add("<< /Type /Catalog /Pages 2 0 R >>");
            Add("");                                     // pages, filled below
            int fontId = Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            var pageIds = new List<int>();
            foreach (var (content, image, iw, ih) in pages)
            {
                string res = "/Font << /F1 " + fontId + " 0 R >>";
                if (image != null)
                {
                    var head = Encoding.ASCII.GetBytes("<< /Type /XObject /Subtype /Image /Width " + iw + " /Height " + ih + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + image.Length + " >>\nstream\n");
                    var tail = Encoding.ASCII.GetBytes("\nendstream");
                    int imgId = AddBytes(head.Concat(image).Concat(tail).ToArray());
                    res += " /XObject << /Im1 " + imgId + " 0 R >>";
                }
                int contentId = Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                pageIds.Add(Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pw + " " + ph + "] /Resources << " + res + " >> /Contents " + contentId + " 0 R >>"));
            }
            objects[1] = Encoding.ASCII.GetBytes("<< /Type /Pages /Kids [" + string.Join(" ", pageIds.Select(i => i + " 0 R")) + "] /Count " + pageIds.Count + " >>");
            using (var fs = new FileStream(path, FileMode.Create))
            {
                var offsets = new List<long>();
                void W(string s) { var b = Encoding.ASCII.GetBytes(s); fs.Write(b, 0, b.Length); }
                W("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    W((i + 1) + " 0 obj\n");
                    fs.Write(objects[i], 0, objects[i].Length);
                    W("\nendobj\n");
                }
                long xref = fs.Position;
                W("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) W(o.ToString("D10") + " 00000 n \n");
                W("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF");
            }
        }
    }

    /// <summary>Prints a control by drawing it into each page (preview through PrintPreviewDialog).</summary>
    public class ControlPrinter
    {
        private readonly Control control;
        private readonly Action<Graphics, Rectangle> draw;

        public ControlPrinter(Control control, Action<Graphics, Rectangle> draw) { this.control = control; this.draw = draw; }

        private PrintDocument Document()
        {
            var doc = new PrintDocument();
            doc.PrintPage += (s, e) =>
            {
                var r = e.MarginBounds;
                float scale = Math.Min(1f, Math.Min(r.Width / (float)Math.Max(1, control.Width), r.Height / (float)Math.Max(1, control.Height)));
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(r.X, r.Y);
                e.Graphics.ScaleTransform(scale, scale);
                draw(e.Graphics, new Rectangle(0, 0, control.Width, control.Height));
                e.Graphics.Restore(state);
            };
            return doc;
        }

        public void ShowPreview() { using (var dlg = new PrintPreviewDialog { Document = Document() }) dlg.ShowDialog(control.FindForm()); }
        public void Print() => Document().Print();
    }

    /// <summary>Prints the rows of a grid view as a table, page after page.</summary>
    public class GridPrinter
    {
        private readonly DevExpress.XtraGrid.Views.Grid.GridView view;
        public GridPrinter(DevExpress.XtraGrid.Views.Grid.GridView view) { this.view = view; }

        private PrintDocument Document()
        {
            var cols = view.Columns.VisibleColumns;
            int row = 0;
            var doc = new PrintDocument();
            doc.BeginPrint += (s, e) => row = 0;
            doc.PrintPage += (s, e) =>
            {
                var g = e.Graphics;
                var r = e.MarginBounds;
                using (var font = new Font("Tahoma", 8f))
                using (var bold = new Font("Tahoma", 8f, FontStyle.Bold))
                {
                    float lineH = font.GetHeight(g) + 4;
                    // Every visible column gets an equal share of the page width, and each cell
                    // gets one line of Tahoma text. A DevExpress grid printout follows the
                    // columns' widths and appearances.
                    float colW = r.Width / (float)Math.Max(1, cols.Count);
                    float y = r.Top;
                    for (int c = 0; c < cols.Count; c++) g.DrawString(cols[c].GetCaption(), bold, Brushes.Black, new RectangleF(r.Left + c * colW, y, colW, lineH));
                    y += lineH;
                    g.DrawLine(Pens.Black, r.Left, y, r.Right, y);
                    while (row < view.RowCount && y + lineH <= r.Bottom)
                    {
                        for (int c = 0; c < cols.Count; c++) g.DrawString(view.GetRowCellDisplayText(row, cols[c]), font, Brushes.Black, new RectangleF(r.Left + c * colW, y, colW, lineH));
                        y += lineH;
                        row++;
                    }
                }
                e.HasMorePages = row < view.RowCount;
            };
            return doc;
        }

        public void ShowPreview() { using (var dlg = new PrintPreviewDialog { Document = Document() }) dlg.ShowDialog(view.GridControl?.FindForm()); }
        public void Print() => Document().Print();
    }
}

namespace DevExpress.Printing.Core.Native
{
    internal static class PrintingCoreMarker { }
}
