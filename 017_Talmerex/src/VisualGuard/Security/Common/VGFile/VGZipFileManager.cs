using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Talmerex.VisualGuard.Security.Common.VGFile
{
    /// <summary>
    /// A zip file opened for reading: its central directory (the entries) and the extraction of an
    /// entry to a file.
    /// </summary>
    public sealed class VGZipFileManager : IDisposable
    {
        private readonly ZipArchive archive;

        private VGZipFileManager(ZipArchive archive)
        {
            this.archive = archive;
        }

        /// <summary>One file or folder of the zip file.</summary>
        public class ZipFileEntry
        {
            internal ZipArchiveEntry Entry { get; set; }

            /// <summary>The entry's path inside the zip file ('/' separated; a folder ends with '/').</summary>
            public string FilenameInZip { get; set; }

            public long FileSize { get; set; }

            public long CompressedSize { get; set; }

            public DateTime ModifyTime { get; set; }

            public override string ToString() => FilenameInZip;
        }

        /// <summary>Opens the zip file; only reading is supported.</summary>
        public static VGZipFileManager Open(string fileName, FileAccess access)
        {
            if (access != FileAccess.Read)
            {
                throw new NotSupportedException("zip files are opened for reading only");
            }
            return new VGZipFileManager(ZipFile.OpenRead(fileName));
        }

        /// <summary>The entries of the zip file, in their order in it.</summary>
        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> entries = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                entries.Add(new ZipFileEntry
                {
                    Entry = entry,
                    FilenameInZip = entry.FullName,
                    FileSize = entry.Length,
                    CompressedSize = entry.CompressedLength,
                    ModifyTime = entry.LastWriteTime.DateTime
                });
            }
            return entries;
        }

        /// <summary>
        /// Writes the entry's content into the file (replacing it); a folder entry creates the
        /// folder. False when the entry is not of this zip file.
        /// </summary>
        public bool ExtractFile(ZipFileEntry entry, string fileName)
        {
            if (entry == null || entry.Entry == null || entry.Entry.Archive != archive)
            {
                return false;
            }
            if (entry.FilenameInZip.EndsWith("/", StringComparison.Ordinal))
            {
                Directory.CreateDirectory(fileName);
                return true;
            }
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            entry.Entry.ExtractToFile(fileName, true);
            return true;
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
