using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// The Northwind data of the samples: one dataset per process, read from the data file beside
    /// this assembly on first use, and read again once another program (the sample service, a
    /// sample) has saved the file while no change is pending here. Rows whose changes are accepted
    /// (AcceptChanges on a row, a table or the dataset) are written back to that file; pending
    /// changes are not.
    /// </summary>
    public class NorthwindData : NorthwindDataset
    {
        /// <summary>Name of the data file shipped beside this assembly.</summary>
        public const string DataFileName = "NorthwindData.xml";

        private static readonly object _lock = new object();
        private static NorthwindData _data;

        private readonly string _path;
        private bool _loading;

        // Write time of the data file when this process last read or wrote it.
        private DateTime _fileTime;

        // Used by DataSet.Clone; a clone is not tied to the data file.
        private NorthwindData()
        {
        }

        private NorthwindData(string path)
        {
            _path = path;
        }

        /// <summary>Full path of the data file the shared dataset is read from and saved to.</summary>
        public static string DataFile
        {
            get
            {
                // CodeBase names the original folder even when the assembly is shadow-copied (web sites).
                string location = new Uri(typeof(NorthwindData).Assembly.CodeBase).LocalPath;
                return Path.Combine(Path.GetDirectoryName(location), DataFileName);
            }
        }

        /// <summary>
        /// Returns the shared dataset, loading it from the data file the first time and after
        /// another program saved the file (unless changes are pending here).
        /// </summary>
        public static NorthwindData GetNorthwindData()
        {
            lock (_lock)
            {
                if (_data == null || (File.GetLastWriteTimeUtc(_data._path) != _data._fileTime && !_data.HasChanges()))
                {
                    NorthwindData data = new NorthwindData(DataFile);
                    data.Load();
                    _data = data;
                }
                return _data;
            }
        }

        private void Load()
        {
            _loading = true;
            try
            {
                if (File.Exists(_path))
                {
                    ReadXml(_path, XmlReadMode.IgnoreSchema);
                }
                _fileTime = File.GetLastWriteTimeUtc(_path);
                AcceptChanges();
            }
            finally
            {
                _loading = false;
            }

            foreach (DataTable table in Tables)
            {
                table.RowChanged += OnRowChanged;
            }
        }

        private void OnRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Commit && !_loading)
            {
                Save();
            }
        }

        /// <summary>
        /// Writes the accepted state of every table to the data file: rows added since the last
        /// accept are left out, and modified or deleted rows are written with their accepted values.
        /// Computed columns are not written.
        /// </summary>
        public void Save()
        {
            lock (_lock)
            {
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
                string temp = _path + ".tmp";
                using (XmlWriter writer = XmlWriter.Create(temp, settings))
                {
                    writer.WriteStartElement(XmlConvert.EncodeLocalName(DataSetName));
                    foreach (DataTable table in Tables)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            DataRowVersion version;
                            if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
                                continue;
                            else if (row.HasVersion(DataRowVersion.Original))
                                version = DataRowVersion.Original;
                            else
                                version = DataRowVersion.Current;

                            writer.WriteStartElement(XmlConvert.EncodeLocalName(table.TableName));
                            foreach (DataColumn column in table.Columns)
                            {
                                object value = row[column, version];
                                if (column.Expression.Length > 0 || value == DBNull.Value)
                                    continue;
                                writer.WriteElementString(XmlConvert.EncodeLocalName(column.ColumnName), ToXml(value));
                            }
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }
                if (File.Exists(_path))
                    File.Delete(_path);
                File.Move(temp, _path);
                _fileTime = File.GetLastWriteTimeUtc(_path);
            }
        }

        private static string ToXml(object value)
        {
            if (value is DateTime)
                return XmlConvert.ToString((DateTime)value, "yyyy-MM-ddTHH:mm:ss");
            if (value is bool)
                return XmlConvert.ToString((bool)value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
