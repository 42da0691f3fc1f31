using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader
{
    /// <summary>
    /// Reads the objects of a PowerBuilder library file (.pbl). A library is a file of 512-byte
    /// blocks: a header block ("HDR*", then "PowerBuilder" in ANSI for libraries before
    /// PowerBuilder 10, in UTF-16 from 10 on), free-space bitmaps ("FRE*"), directory nodes
    /// ("NOD*", six blocks each) holding the objects' entries ("ENT*"), and data blocks ("DAT*")
    /// chained from each entry.
    /// <para>Entry: "ENT*", the version ("0600": 4 bytes in ANSI, 8 in UTF-16), the offset of the
    /// first data block, the data size (comment included), the modification time (Unix seconds),
    /// the comment length, the name length in bytes with its terminating zero, then the name
    /// ("w_main.srw").</para>
    /// <para>Data block: "DAT*", the offset of the next block (0 for the last), the count of bytes
    /// used in this block, then up to 502 bytes. An object's comment comes first, then its data.</para>
    /// </summary>
    internal class PblReader : IDisposable
    {
        private const int BlockSize = 512;
        private const int NodeSize = 6 * BlockSize;
        private const int DataHeaderSize = 10;

        private static readonly Dictionary<string, PBTypeReader> SourceTypes = new Dictionary<string, PBTypeReader>(StringComparer.OrdinalIgnoreCase)
        {
            { ".sra", PBTypeReader.APPLICATION },
            { ".srw", PBTypeReader.WINDOW },
            { ".srd", PBTypeReader.DATAWINDOW },
            { ".srf", PBTypeReader.FUNCTION },
            { ".srm", PBTypeReader.MENU },
            { ".srq", PBTypeReader.QUERY },
            { ".srs", PBTypeReader.STRUCTURE },
            { ".sru", PBTypeReader.USEROBJECT },
            { ".srp", PBTypeReader.PIPELINE },
            { ".srj", PBTypeReader.PROJECT },
        };

        /// <summary>Extensions of the compiled objects that a library keeps beside their sources.</summary>
        private static readonly HashSet<string> CompiledExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".apl", ".win", ".dwo", ".fun", ".men", ".qry", ".str", ".udo", ".pip", ".prj", ".pra", ".prp", ".pbd", ".bin"
        };

        private FileStream _stream;
        private List<PblEntry> _entries;

        /// <param name="fileName">The library file.</param>
        /// <param name="throwIfMissing">When false, a missing library reads as one without objects
        /// (IsFileExist is false); when true, it throws.</param>
        public PblReader(string fileName, bool throwIfMissing)
        {
            FileName = fileName;
            IsFileExist = !string.IsNullOrEmpty(fileName) && File.Exists(fileName);
            if (!IsFileExist)
            {
                if (throwIfMissing)
                {
                    throw new FileNotFoundException("The PowerBuilder library cannot be found.", fileName);
                }
                Encoding = Encoding.Unicode;
                _entries = new List<PblEntry>();
                return;
            }
            _stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] header = ReadBytes(0, 32);
            if (header.Length < 8 || Encoding.ASCII.GetString(header, 0, 4) != "HDR*")
            {
                throw new InvalidDataException(string.Format("{0} is not a PowerBuilder library.", fileName));
            }
            // "PowerBuilder" right after the signature: 'P', 0 in UTF-16, 'P', 'o' in ANSI.
            IsUnicode = header[4] == (byte)'P' && header[5] == 0;
            Encoding = IsUnicode ? Encoding.Unicode : AnsiEncoding();
        }

        public string FileName { get; private set; }

        public bool IsFileExist { get; private set; }

        /// <summary>True for the UTF-16 libraries of PowerBuilder 10 and later.</summary>
        public bool IsUnicode { get; private set; }

        /// <summary>The encoding of the library's names and sources.</summary>
        public Encoding Encoding { get; private set; }

        /// <summary>The library's objects, sources and compiled objects, in the order of its directory.</summary>
        public IList<PblEntry> Entries
        {
            get
            {
                if (_entries == null)
                {
                    _entries = ReadEntries();
                }
                return _entries;
            }
        }

        /// <summary>
        /// The object's type for an entry extension, with or without its dot: the source
        /// extensions (.srw, .srd, ...) give their object type, the compiled objects (.win, .dwo,
        /// ...) give INTERNAL, anything else ERROR.
        /// </summary>
        public static PBTypeReader GetTypeByExtension(string extension)
        {
            if (string.IsNullOrWhiteSpace(extension))
            {
                return PBTypeReader.ERROR;
            }
            string ext = extension.Trim();
            if (!ext.StartsWith("."))
            {
                ext = "." + ext;
            }
            PBTypeReader type;
            if (SourceTypes.TryGetValue(ext, out type))
            {
                return type;
            }
            return CompiledExtensions.Contains(ext) ? PBTypeReader.INTERNAL : PBTypeReader.ERROR;
        }

        /// <summary>
        /// The entry's data as stored, one character per byte. ConvertToEncoding turns it into text.
        /// </summary>
        public string GetContentAsString(PblEntry entry)
        {
            byte[] content = GetContent(entry);
            StringBuilder raw = new StringBuilder(content.Length);
            foreach (byte b in content)
            {
                raw.Append((char)b);
            }
            return raw.ToString();
        }

        /// <summary>
        /// Reads stored bytes (one character per byte, as GetContentAsString gives them) as text in
        /// the given encoding, without a byte-order mark or the trailing zeros of the last block.
        /// </summary>
        public string ConvertToEncoding(string content, Encoding encoding)
        {
            if (string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }
            byte[] bytes = new byte[content.Length];
            for (int i = 0; i < content.Length; i++)
            {
                bytes[i] = (byte)content[i];
            }
            string text = (encoding ?? Encoding).GetString(bytes);
            return text.TrimStart('\uFEFF').TrimEnd('\0');
        }

        /// <summary>
        /// The entry's data: its chain of data blocks, the comment at its head left out.
        /// </summary>
        public byte[] GetContent(PblEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            if (_stream == null || entry.DataOffset <= 0)
            {
                return new byte[0];
            }
            int wanted = entry.Size;
            MemoryStream data = new MemoryStream();
            HashSet<long> visited = new HashSet<long>();
            long offset = entry.DataOffset;
            while (offset > 0 && data.Length < wanted && visited.Add(offset))
            {
                byte[] block = ReadBytes(offset, BlockSize);
                if (block.Length < DataHeaderSize || Encoding.ASCII.GetString(block, 0, 4) != "DAT*")
                {
                    throw new InvalidDataException(string.Format("The data of {0} in {1} is damaged.", entry.FullName, FileName));
                }
                long next = BitConverter.ToUInt32(block, 4);
                int used = Math.Min(BitConverter.ToUInt16(block, 8), block.Length - DataHeaderSize);
                data.Write(block, DataHeaderSize, used);
                offset = next;
            }
            byte[] all = data.ToArray();
            int start = Math.Min(entry.CommentLength, all.Length);
            int length = Math.Max(0, Math.Min(entry.Size - entry.CommentLength, all.Length - start));
            byte[] content = new byte[length];
            Array.Copy(all, start, content, 0, length);
            return content;
        }

        /// <summary>
        /// Reads the entries of every directory node. The nodes are found block by block, so that
        /// the entries are read whatever the nodes' links.
        /// </summary>
        private List<PblEntry> ReadEntries()
        {
            List<PblEntry> entries = new List<PblEntry>();
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            long length = _stream.Length;
            for (long offset = BlockSize; offset + 4 <= length; offset += BlockSize)
            {
                byte[] signature = ReadBytes(offset, 4);
                if (Encoding.ASCII.GetString(signature) != "NOD*")
                {
                    continue;
                }
                byte[] node = ReadBytes(offset, NodeSize);
                int count = node.Length >= 22 ? BitConverter.ToUInt16(node, 20) : 0;
                int position = 32;
                for (int i = 0; i < count && position + 4 <= node.Length; i++)
                {
                    int size;
                    PblEntry entry = ReadEntry(node, position, out size);
                    if (entry == null)
                    {
                        break;
                    }
                    if (seen.Add(entry.FullName))
                    {
                        entries.Add(entry);
                    }
                    position += size;
                }
                offset += NodeSize - BlockSize;
            }
            return entries;
        }

        private PblEntry ReadEntry(byte[] node, int position, out int size)
        {
            size = 0;
            if (Encoding.ASCII.GetString(node, position, 4) != "ENT*")
            {
                return null;
            }
            int p = position + 4 + (IsUnicode ? 8 : 4);
            if (p + 16 > node.Length)
            {
                return null;
            }
            long dataOffset = BitConverter.ToUInt32(node, p);
            int dataSize = (int)BitConverter.ToUInt32(node, p + 4);
            long time = BitConverter.ToUInt32(node, p + 8);
            int commentLength = BitConverter.ToUInt16(node, p + 12);
            int nameLength = BitConverter.ToUInt16(node, p + 14);
            int nameStart = p + 16;
            if (nameStart + nameLength > node.Length)
            {
                return null;
            }
            string fullName = Encoding.GetString(node, nameStart, nameLength).TrimEnd('\0');
            size = nameStart + nameLength - position;

            string extension = Path.GetExtension(fullName);
            PBTypeReader type = GetTypeByExtension(extension);
            return new PblEntry
            {
                Name = Path.GetFileNameWithoutExtension(fullName),
                Extension = extension,
                Type = type,
                IsSource = SourceTypes.ContainsKey(extension ?? string.Empty),
                DataOffset = dataOffset,
                Size = dataSize,
                CommentLength = commentLength,
                ModificationTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(time).ToLocalTime()
            };
        }

        private byte[] ReadBytes(long offset, int count)
        {
            if (offset >= _stream.Length)
            {
                return new byte[0];
            }
            byte[] buffer = new byte[(int)Math.Min(count, _stream.Length - offset)];
            _stream.Position = offset;
            int read = 0;
            while (read < buffer.Length)
            {
                int n = _stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    break;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>Libraries before PowerBuilder 10 are in the Windows ANSI code page.</summary>
        private static Encoding AnsiEncoding()
        {
            try
            {
                return Encoding.GetEncoding(1252);
            }
            catch (Exception)
            {
                return Encoding.GetEncoding(28591);
            }
        }

        public void Dispose()
        {
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }
    }
}
