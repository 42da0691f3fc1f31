/*
 * Writes a collection of log entries as a PDF table and opens PDF files with the shell.
 * GenerateReportForLog creates the target directory and writes a heading, a count line, the
 * optional description and one table row per entry. It closes the document before the file stream
 * is disposed, then returns the file name, which can be passed to LaunchPDFDoc. ToRectangle maps
 * the PageSize enum to an iTextSharp page, and AddCell writes null text as an empty cell.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Talmerex.VisualGuard.Security.Logging;
using PdfPageSize = iTextSharp.text.PageSize;

namespace Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp
{
    /// <summary>Writes the reports of the repository as PDF documents and opens them.</summary>
    public static class iTextSharpHelper
    {
        /// <summary>
        /// Must stay the same length as LogColumnWidths, since the table is built with one column
        /// per name.
        /// </summary>
        private static readonly string[] LogColumns = { "Date", "Severity", "Event", "Title", "Message", "User", "Machine" };

        /// <summary>
        /// Relative widths that sum to 100, so the Message column takes a third of the table width.
        /// </summary>
        private static readonly float[] LogColumnWidths = { 14f, 9f, 6f, 16f, 33f, 12f, 10f };

        /// <summary>
        /// Writes the log entries as a table, oldest first as given, under a heading naming the
        /// target (and the description, when there is one). Returns the name of the file written.
        /// </summary>
        public static string GenerateReportForLog(string fileName, PageSize pageSize, string title, VGLogEntryCollection entries, string description)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            if (entries == null)
            {
                throw new ArgumentNullException("entries");
            }
            // GetFullPath comes first because a bare name such as "log.pdf" would otherwise give
            // an empty directory, which CreateDirectory rejects.
            string directory = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            Font headingFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14);
            Font textFont = FontFactory.GetFont(FontFactory.HELVETICA, 9);
            Font columnFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
            Font cellFont = FontFactory.GetFont(FontFactory.HELVETICA, 7);

            // Margins are in points: 28 left and right, 36 top and bottom.
            Document document = new Document(ToRectangle(pageSize), 28, 28, 36, 36);
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                // The writer must be bound to the document before Open, and the title and creator
                // are set before Open as well.
                PdfWriter.GetInstance(document, stream);
                document.AddTitle("Event log: " + title);
                document.AddCreator(VGProductInformation.ProductName);
                document.Open();

                document.Add(new Paragraph("Event log: " + title, headingFont));
                document.Add(new Paragraph(string.Format(CultureInfo.CurrentCulture, "{0} entries, written on {1:g}", entries.Count, DateTime.Now), textFont));
                if (!string.IsNullOrEmpty(description))
                {
                    document.Add(new Paragraph(description, textFont));
                }
                // An empty line that separates the heading from the table.
                document.Add(new Paragraph(" ", textFont));

                // HeaderRows = 1 repeats the gray header row on every page the table spans.
                PdfPTable table = new PdfPTable(LogColumns.Length) { WidthPercentage = 100, HeaderRows = 1 };
                table.SetWidths(LogColumnWidths);
                foreach (string column in LogColumns)
                {
                    table.AddCell(new PdfPCell(new Phrase(column, columnFont)) { BackgroundColor = new BaseColor(220, 220, 220), Padding = 3 });
                }
                foreach (VGLogEntry entry in entries)
                {
                    AddCell(table, entry.TimeStamp.ToString("g", CultureInfo.CurrentCulture), cellFont);
                    AddCell(table, entry.Severity.ToString(), cellFont);
                    // The invariant culture keeps event numbers free of group separators.
                    AddCell(table, entry.EventId.ToString(CultureInfo.InvariantCulture), cellFont);
                    AddCell(table, entry.Title, cellFont);
                    AddCell(table, entry.Message, cellFont);
                    AddCell(table, entry.UserName, cellFont);
                    AddCell(table, entry.MachineName, cellFont);
                }
                document.Add(table);
                // Closing before the stream is disposed writes the end of the PDF, which the file
                // needs in order to be readable.
                document.Close();
            }
            return fileName;
        }

        /// <summary>
        /// Opens the document with the program the system gives PDF files; where no program opens
        /// it, the document stays written and unopened (the failure is traced).
        /// </summary>
        public static void LaunchPDFDoc(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("the document is not found", fileName);
            }
            try
            {
                // Shell execution lets the system choose the viewer. The Process handle is
                // disposed at once, but the viewer keeps running.
                using (Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true }))
                {
                }
            }
            catch (System.ComponentModel.Win32Exception exception)
            {
                // A Win32Exception is raised when no program is associated with the file. Any
                // other exception reaches the caller.
                Talmerex.VisualGuard.Security.Common.VGTrace.TraceException(exception);
            }
        }

        private static void AddCell(PdfPTable table, string text, Font font)
        {
            table.AddCell(new PdfPCell(new Phrase(text ?? string.Empty, font)) { Padding = 3 });
        }

        private static Rectangle ToRectangle(PageSize pageSize)
        {
            switch (pageSize)
            {
                case PageSize.A4_Landscape:
                    // Rotate swaps width and height, so 595 × 842 points becomes 842 × 595.
                    return PdfPageSize.A4.Rotate();
                case PageSize.Letter:
                    return PdfPageSize.Letter;
                // A4 and A4_Portrait share one value, so this default covers both.
                default:
                    return PdfPageSize.A4;
            }
        }
    }
}
