/*
 * Base class for adapters that load data files as XPath documents. Its protected fields hold the
 * data and schema folders, the column delimiter, the file reader and the default-path flag, and
 * public properties expose them. Subclasses resolve a relative folder with GetDataFolderPath and
 * then call ReadFromFile, so FileReader must be assigned before any read.
 */
using System;
using CYRITRA.Common.Interfaces;
using System.Xml.XPath;
using CYRITRA.Common.Helpers;
using System.IO;

namespace CYRITRA.Common.DataAccess
{
    public abstract class FileDataAdapterBase : IFileDataAdapter, IDisposable
    {
        protected string _dataFolderPath = string.Empty;
        protected string _schemaFolderPath = string.Empty;
        /// <summary>
        /// Tab by default; nothing in this class reads it, so its use is up to subclasses.
        /// </summary>
        protected char _columnDelimiter = '\t';
        protected IFileReader _fileReader;
        protected bool _useDefaultPath = false;

        public IFileReader FileReader
        {
            get { return _fileReader;}
            set { _fileReader = value; }
        }

        public string DataFolderPath
        {
            get { return _dataFolderPath; }
            set { _dataFolderPath = value; }
        }

        public string SchemaFolderPath
        {
            get { return _schemaFolderPath; }
            set { _schemaFolderPath = value; }
        }

        public char ColumnDelimiter
        {
            get { return _columnDelimiter; }
            set { _columnDelimiter = value; }
        }

        public bool UseDefaultPath
        {
            get { return _useDefaultPath; }
            set { _useDefaultPath = value; }
        }

        /// <summary>
        /// add root folder to the path
        /// </summary>
        /// <param name="path">e.g. Revenue, relative path under the root folder</param>
        protected string GetDataFolderPath(string path)
        {
            // With the flag off the path is returned unchanged. With it on, "Revenue" becomes the
            // default root joined with "Revenue", while an absolute path is kept as-is by
            // Path.Combine.
            if (!_useDefaultPath) { return path; }

            return Path.Combine(AppHelper.GetDefaultPath(), path);
        }

        /// <summary>
        /// read file from directory
        /// </summary>
        protected XPathDocument ReadFromFile(string fileName, bool encrypted)
        {
            // Fails before any read is attempted if FileReader was never assigned.
            if (_fileReader == null) 
            {
                throw new Exception("File Reader object is null"); 
            }

            StreamReader reader = encrypted ? _fileReader.ReadEncrypted(fileName) : _fileReader.Read(fileName);
            
            // A null reader yields null rather than an exception, so callers must check the
            // result.
            if (reader != null)
            {
                return new XPathDocument(reader);
            }

            return null;
        }

        #region IDispose
        /// <summary>
        /// Does nothing here; subclasses that hold resources override it.
        /// </summary>
        public virtual void Dispose()
        {            
        }
        #endregion
    }
}
