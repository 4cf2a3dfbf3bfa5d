/*
 * Loads Bible reference data from fixed-name XML files in the data folder: languages, testaments,
 * versions, books, book types, authors and publishers. It also loads the narration rows for a
 * version from an encrypted, delimited text file. Every read goes through the _fileReader field,
 * and each call builds a fresh list with no caching. The only shared state is that reader, the
 * data folder path and the column delimiter. When the reader returns no stream, a loader returns
 * null rather than an empty list, so callers must tell "file unavailable" apart from "file has no
 * entries".
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using CYRITRA.Common.DataAccess;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Helpers;

namespace LORVOTRO.ArabicBible.DataAccess
{
    /// <summary>
    /// Each loader is independent, so they can be called in any order. The parameterless
    /// constructor leaves _fileReader as it is, so that field must be set some other way before any
    /// Get method runs.
    /// </summary>
    public class BibleFileDataAdapter : FileDataAdapterBase, IBibleDataAdapter
    {
        /// <summary>
        /// Constructor that takes no arguments.
        /// </summary>
        public BibleFileDataAdapter()
        {

        }

        /// <summary>
        /// Constructor that takes file reader as an argument.
        /// </summary>
        /// <param name="fileReader"></param>
        public BibleFileDataAdapter(IFileReader fileReader)
        {
            // This reader is the source for every loader: Read for the XML files and ReadEncrypted
            // for narration files.
            _fileReader = fileReader;
        }

        /// <summary>
        /// Returns the list of languages.
        /// </summary>
        /// <returns></returns>
        public List<ILanguage> GetLanguages()
        {
            // The list stays null unless a stream is obtained, and that null is what the caller
            // sees for an unreadable Languages.xml.
            List<ILanguage> listLanguages = null;

            // The file name is fixed, so only the folder part of the path can vary.
            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Languages.xml"));
            if(sr != null)
            {
                listLanguages = new List<ILanguage>();

                XmlDocument documentLanguages = new XmlDocument();
                // With no resolver, DTDs and external entities named in the file are not fetched
                // during LoadXml.
                documentLanguages.XmlResolver = null;
                // The using block disposes the reader once its whole text has been read. The
                // parsed document no longer needs the stream after that.
                using (sr)
                {
                    documentLanguages.LoadXml(sr.ReadToEnd());
                }
                // The leading "//" matches Language elements at any depth, not just under the
                // root. A file with no such elements gives an empty list, not null.
                XmlNodeList nodeLanguages = documentLanguages.SelectNodes("//Language");
                foreach(XmlNode nodeLanguage in nodeLanguages)
                {
                    // All four attributes are required. A missing one throws
                    // NullReferenceException, and a non-numeric id throws FormatException. Either
                    // way the partly built list is lost.
                    listLanguages.Add(new Language(
                        int.Parse(nodeLanguage.Attributes["id"].Value),
                        nodeLanguage.Attributes["name"].Value,
                        nodeLanguage.Attributes["nativeName"].Value,
                        new LanguageDirection(nodeLanguage.Attributes["direction"].Value))
                        );
                }
            }
            return listLanguages;
        }

        /// <summary>
        /// Returns the list of testaments .
        /// </summary>
        /// <returns></returns>
        public List<ITestament> GetTestaments()
        {
            List<ITestament> listTestaments = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Testaments.xml"));
            if(sr != null)
            {
                listTestaments = new List<ITestament>();

                XmlDocument documentTestaments = new XmlDocument();
                documentTestaments.XmlResolver = null;
                using (sr)
                {
                    documentTestaments.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodeTestaments = documentTestaments.SelectNodes("//Testament");
                foreach(XmlNode nodeTestament in nodeTestaments)
                {
                    // Both id and languageId must parse as integers. For example, languageId="2"
                    // links this testament to the language whose id is 2.
                    listTestaments.Add(new Testament(
                        int.Parse(nodeTestament.Attributes["id"].Value),
                        int.Parse(nodeTestament.Attributes["languageId"].Value),
                        nodeTestament.Attributes["name"].Value,
                        nodeTestament.Attributes["displayName"].Value)
                        );
                }
            }
            return listTestaments;
        }

        /// <summary>
        /// Returns the list of Versions.
        /// </summary>
        /// <returns></returns>
        public List<IVersionRecord> GetVersions()
        {
            List<IVersionRecord> listVersions = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Versions.xml"));
            if(sr != null)
            {
                listVersions = new List<IVersionRecord>();

                XmlDocument documentVersions = new XmlDocument();
                documentVersions.XmlResolver = null;
                using (sr)
                {
                    documentVersions.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodeVersions = documentVersions.SelectNodes("//Version");
                foreach(XmlNode nodeVersion in nodeVersions)
                {
                    // The displayable and searchable flags are converted by AppHelper.ParseBool,
                    // while the two ids go through int.Parse and fail on non-numeric text.
                    listVersions.Add(new VersionRecord(
                        int.Parse(nodeVersion.Attributes["id"].Value),
                        int.Parse(nodeVersion.Attributes["languageId"].Value),
                        nodeVersion.Attributes["abbreviation"].Value,
                        nodeVersion.Attributes["name"].Value,
                        nodeVersion.Attributes["nativeName"].Value,
                        AppHelper.ParseBool(nodeVersion.Attributes["displayable"].Value),
                        AppHelper.ParseBool(nodeVersion.Attributes["searchable"].Value))
                        );
                }
            }
            return listVersions;
        }

        /// <summary>
        /// Returns the list of Books.
        /// </summary>
        /// <returns></returns>
        public List<IBookRecord> GetBooks()
        {
            List<IBookRecord> listBooks = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Books.xml"));
            if(sr != null)
            {
                listBooks = new List<IBookRecord>();

                XmlDocument documentBooks = new XmlDocument();
                documentBooks.XmlResolver = null;
                using (sr)
                {
                    documentBooks.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodeBooks = documentBooks.SelectNodes("//Book");
                foreach(XmlNode nodeBook in nodeBooks)
                {
                    // chapterCount is read from the file as given, and testamentId ties the book
                    // to a Testament id from Testaments.xml.
                    listBooks.Add(new BookRecord(
                        int.Parse(nodeBook.Attributes["id"].Value),
                        int.Parse(nodeBook.Attributes["languageId"].Value),
                        int.Parse(nodeBook.Attributes["testamentId"].Value),
                        nodeBook.Attributes["abbreviation"].Value,
                        nodeBook.Attributes["name"].Value,
                        nodeBook.Attributes["displayName"].Value,
                        int.Parse(nodeBook.Attributes["chapterCount"].Value))
                        );
                }
            }
            return listBooks;
        }

        /// <summary>
        /// Returns the list of Narrations.
        /// </summary>
        /// <param name="versionId">Specifies the version of the Narrations to be retrieved.</param>
        /// <returns></returns>
        public List<INarrationRecord> GetNarrations(int versionId)
        {
            // The version id becomes the file name. For example, versionId 3 reads "3.txt" from
            // the data folder through the encrypted-read path of the string overload.
            return this.GetNarrations(Path.Combine(GetDataFolderPath(_dataFolderPath), string.Format("{0}.txt", versionId)));
        }

        /// <summary>
        /// Returns the list of BookTypes.
        /// </summary>
        /// <returns></returns>
        public List<IBookType> GetBookTypes()
        {
            List<IBookType> listBookTypes = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "BookTypes.xml"));
            if(sr != null)
            {
                listBookTypes = new List<IBookType>();

                XmlDocument documentBookTypes = new XmlDocument();
                documentBookTypes.XmlResolver = null;
                using (sr)
                {
                    documentBookTypes.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodeBookTypes = documentBookTypes.SelectNodes("//BookType");
                foreach(XmlNode nodeBookType in nodeBookTypes)
                {
                    // The book ids for each type come from that type's own child elements, which
                    // GetBookIds collects.
                    listBookTypes.Add(new BookType(
                        int.Parse(nodeBookType.Attributes["id"].Value),
                        nodeBookType.Attributes["type"].Value,
                        nodeBookType.Attributes["displayType"].Value,
                        GetBookIds(nodeBookType))
                        );
                }
            }
            return listBookTypes;
        }

        /// <summary>
        /// Returns the list of Authors.
        /// </summary>
        /// <returns></returns>
        public List<IAuthor> GetAuthors()
        {
            List<IAuthor> listAuthors = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Authors.xml"));
            if(sr != null)
            {
                listAuthors = new List<IAuthor>();

                XmlDocument documentAuthors = new XmlDocument();
                documentAuthors.XmlResolver = null;
                using (sr)
                {
                    documentAuthors.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodeAuthors = documentAuthors.SelectNodes("//Author");
                foreach(XmlNode nodeAuthor in nodeAuthors)
                {
                    // All six attributes must be present, including middleInitial and parentId.
                    // parentId must be an integer even when no parent applies.
                    listAuthors.Add(new Author(
                        int.Parse(nodeAuthor.Attributes["id"].Value),
                        nodeAuthor.Attributes["firstName"].Value,
                        nodeAuthor.Attributes["middleInitial"].Value,
                        nodeAuthor.Attributes["lastName"].Value,
                        int.Parse(nodeAuthor.Attributes["languageId"].Value),
                        int.Parse(nodeAuthor.Attributes["parentId"].Value))
                        );
                }
            }
            return listAuthors;
        }

        /// <summary>
        /// Returns the list of Publishers.
        /// </summary>
        /// <returns></returns>
        public List<IPublisher> GetPublishers()
        {
            List<IPublisher> listPublishers = null;

            StreamReader sr = _fileReader.Read(Path.Combine(GetDataFolderPath(_dataFolderPath), "Publishers.xml"));
            if(sr != null)
            {
                listPublishers = new List<IPublisher>();

                XmlDocument documentPublishers = new XmlDocument();
                documentPublishers.XmlResolver = null;
                using (sr)
                {
                    documentPublishers.LoadXml(sr.ReadToEnd());
                }
                XmlNodeList nodePublishers = documentPublishers.SelectNodes("//Publisher");
                foreach(XmlNode nodePublisher in nodePublishers)
                {
                    listPublishers.Add(new Publisher(
                        int.Parse(nodePublisher.Attributes["id"].Value),
                        nodePublisher.Attributes["name"].Value,
                        nodePublisher.Attributes["copyrights"].Value,
                        nodePublisher.Attributes["url"].Value)
                        );
                }
            }
            return listPublishers;
        }

        /// <summary>
        /// Returns the list of Narrations.
        /// </summary>
        /// <param name="filePath">Specifies the file path from where the Narrations are to be retrieved.</param>
        /// <returns></returns>
        public List<INarrationRecord> GetNarrations(string filePath)
        {
            // The path is used exactly as given, so this overload can read a narration file
            // outside the data folder.
            List<INarrationRecord> listNarrations = null;

            // Unlike the XML loaders, this goes through ReadEncrypted, so the file on disk is not
            // plain text.
            StreamReader sr = _fileReader.ReadEncrypted(filePath);
            if(sr != null)
            {
                listNarrations = new List<INarrationRecord>();

                using (sr)
                {
                    string line = string.Empty;
                    // Each line is one narration record. Reading stops at end of stream, and an
                    // empty file yields an empty list.
                    while((line = sr.ReadLine()) != null)
                    {
                        // At least six fields are needed per line, or indexing values[5] throws
                        // IndexOutOfRangeException. An empty line also throws, because splitting
                        // it gives one field. Fields past the sixth are dropped.
                        var values = line.Split(_columnDelimiter);
                        // The first four fields must be integers. For example, a line whose fields
                        // are 1, 2, 3, 4, "a" and "b" becomes a record with ints 1 to 4 and
                        // strings "a" and "b".
                        listNarrations.Add(new NarrationRecord(
                            int.Parse(values[0]),
                            int.Parse(values[1]),
                            int.Parse(values[2]),
                            int.Parse(values[3]),
                            values[4],
                            values[5])
                            );
                    }
                }
            }
            return listNarrations;
        }

        /// <summary>
        /// Returns the list of book ids associated with the give xml node.
        /// </summary>
        /// <param name="nodeBookType">Specifies the xml node of book type containing book ids.</param>
        /// <returns></returns>
        private List<int> GetBookIds(XmlNode nodeBookType)
        {
            List<int> listBookIds = new List<int>();

            // This XPath is relative and has no leading "//", so it only takes Book elements under
            // a Books child of this BookType node. Book elements elsewhere in the file are not
            // picked up.
            XmlNodeList nodeBooks = nodeBookType.SelectNodes("Books/Book");
            foreach(XmlNode nodeBook in nodeBooks)
            {
                // Each nested Book needs an integer id attribute. A type with no Books child gets
                // an empty list.
                listBookIds.Add(int.Parse(nodeBook.Attributes["id"].Value));
            }
            return listBookIds;
        }

        #region IDisposable Implementation

        /// <summary>
        /// Nothing is released here: each stream is disposed inside the loader that opened it.
        /// </summary>
        public override void Dispose()
        {
        }
        #endregion
    }
}
