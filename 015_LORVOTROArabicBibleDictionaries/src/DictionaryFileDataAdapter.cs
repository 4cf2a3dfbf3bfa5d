using System;
using System.Collections.Generic;
using System.IO;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.DataAccess;
using CYRITRA.Common.Interfaces;
using System.Xml;

namespace LORVOTRO.ArabicBible.Dictionaries
{
    /// <summary>
    /// This class is used to get dictionary data from a file.
    /// </summary>
    public class DictionaryFileDataAdapter : FileDataAdapterBase, IDictionaryDataAdapter
    {
        #region Constructors
        /// <summary>
        /// Constructor that sets all properties to default values (null or empty).
        /// </summary>
        public DictionaryFileDataAdapter()
        {
        }

        /// <summary>
        /// Constructor that sets a file reader.
        /// </summary>
        /// <param name="fileReader">The interface that overrides the default file reader.</param>
        public DictionaryFileDataAdapter(IFileReader fileReader)
        {
            // A null reader here makes GetDictionaryRecords return null.
            _fileReader = fileReader;
        }

        /// <summary>
        /// Constructor that sets a file reader and data folder path.
        /// </summary>
        /// <param name="fileReader">The interface that overrides the default file reader.</param>
        /// <param name="dataFolderPath">The path of data folder.</param>
        public DictionaryFileDataAdapter(IFileReader fileReader, string dataFolderPath)
            : this(fileReader)
        {
            _dataFolderPath = dataFolderPath;
        }
        #endregion

        /// <summary>
        /// Gets a collection of dictionary records from file. 
        /// </summary>
        /// <returns>A collection of dictionary records.</returns>
        public List<IDictionaryRecord> GetDictionaryRecords()
        {
            List<IDictionaryRecord> dictionaryRecords = null;

            // Without a file reader the result is null; with one but no Dictionary.xml in the data
            // folder it is an empty list.
            if (_fileReader != null)
            {
                dictionaryRecords = new List<IDictionaryRecord>();
                string dictionaryFile = Path.Combine(GetDataFolderPath(_dataFolderPath), "Dictionary.xml");

                if (File.Exists(dictionaryFile))
                {
                    StreamReader streamReader = _fileReader.Read(dictionaryFile);
                    XmlDocument xmlDocument = new XmlDocument();
                    // Clearing the resolver stops the document from fetching external DTDs or
                    // entities while loading.
                    xmlDocument.XmlResolver = null;
                    using (streamReader)
                    {
                        xmlDocument.LoadXml(streamReader.ReadToEnd());
                    }
                    // Every Word element at any depth becomes one record, in document order; a
                    // file with no Word elements yields an empty list, not null.
                    XmlNodeList wordsNodeList = xmlDocument.SelectNodes("//Word");

                    foreach (XmlNode wordNode in wordsNodeList)
                    {
                        // Each Word must carry all five attributes and at least one child node, or
                        // a NullReferenceException or FormatException ends the read and no list is
                        // returned. The four ids must be invariant integers, e.g. "12" parses to
                        // 12. The explanation is the text of the first child node only.
                        dictionaryRecords.Add(new DictionaryRecord(
                                Int32.Parse(wordNode.Attributes["versionId"].Value),
                                Int32.Parse(wordNode.Attributes["bookId"].Value),
                                Int32.Parse(wordNode.Attributes["chapterNumber"].Value),
                                Int32.Parse(wordNode.Attributes["verseNumber"].Value),
                                wordNode.Attributes["dictionaryWord"].Value,
                                wordNode.ChildNodes[0].InnerText
                            ));
                    }
                }
            }

            return dictionaryRecords;
        }
    }
}
