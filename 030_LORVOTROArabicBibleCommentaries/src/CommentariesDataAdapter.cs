/*
 * Loads the commentary XML for one book and chapter and turns each commentary element into an
 * ICommentary. The public GetCommentaries builds the file name from the data folder, book and
 * chapter, then reads it through the base class. The result is handed to an overload that selects
 * the commentary elements, and another that parses their attributes. Null passes straight through,
 * so a missing document or one with no commentary elements yields null rather than an empty list.
 * The constructors chain, each adding one setting to the previous one.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.DataAccess;

namespace LORVOTRO.ArabicBible.Commentaries
{
    public class CommentariesDataAdapter : FileDataAdapterBase, IFileDataAdapter, IDisposable,
        ICommentariesDataAdapter
    {
        /// <summary>
        /// Defaults to true. Only the four-argument constructor can change it, and ReadFromFile
        /// passes it to the base reader on every call.
        /// </summary>
        bool _readEncrypted = true;

        /// <summary>
        /// Leaves _fileReader and _dataFolderPath at whatever the base class holds.
        /// </summary>
        public CommentariesDataAdapter()
        { }

        public CommentariesDataAdapter(IFileReader fileReader)
        {
            _fileReader = fileReader;
        }

        public CommentariesDataAdapter(IFileReader fileReader, string dataFolderPath)
            : this(fileReader)
        {
            _dataFolderPath = dataFolderPath;
        }

        public CommentariesDataAdapter(IFileReader fileReader, string dataFolderPath, bool readEncrypted)
            : this(fileReader, dataFolderPath)
        {
            _readEncrypted = readEncrypted;
        }

        public List<ICommentary> GetCommentaries(int bookId, int chapterNumber)
        {
            // Callers must handle a null result as well as a list.
            return GetCommentaries(ReadFromFile(bookId, chapterNumber));
        }

        List<ICommentary> GetCommentaries(XPathDocument docCommentary)
        {
            List<ICommentary> commentaries = null;
            if (docCommentary != null)
            {
                XPathNavigator navDoc = docCommentary.CreateNavigator();
                // The descendant axis matches commentary elements at any depth, so nested ones are
                // returned too.
                commentaries = GetCommentaries(navDoc.Select(XPathExpression.Compile("//commentary")));
            }
            return commentaries;
        }

        List<ICommentary> GetCommentaries(XPathNodeIterator itrCommentary)
        {
            List<ICommentary> commentaries = null;
            if (itrCommentary != null)
            {
                // With zero matches the method returns null, not an empty list.
                if (itrCommentary.Count > 0)
                {
                    commentaries = new List<ICommentary>();
                    foreach (XPathNavigator navCommentary in itrCommentary)
                    {
                        // GetAttribute returns an empty string for a missing attribute, and
                        // int.Parse then throws. One incomplete element therefore aborts the whole
                        // list. The navigator itself is passed last, so Commentary keeps access to
                        // the element's content.
                        ICommentary commentary = new Commentary(navCommentary.GetAttribute("language", ""),
                                                                int.Parse(navCommentary.GetAttribute("languageId", "")),
                                                                navCommentary.GetAttribute("title", ""),
                                                                navCommentary.GetAttribute("book", ""),
                                                                int.Parse(navCommentary.GetAttribute("bookId", "")),
                                                                int.Parse(navCommentary.GetAttribute("chapter", "")),
                                                                int.Parse(navCommentary.GetAttribute("authorId", "")),
                                                                int.Parse(navCommentary.GetAttribute("publisherId", "")),
                                                                navCommentary);
                        commentaries.Add(commentary);
                    }
                }
            }
            return commentaries;
        }

        XPathDocument ReadFromFile(int bookId, int chapterNumber)
        {
            // The folder path is resolved through GetDataFolderPath before the file name is built,
            // and the parsed document comes back from the base ReadFromFile.
            return base.ReadFromFile(CoreHelper.GetCommentaryFileName(GetDataFolderPath(_dataFolderPath), bookId, chapterNumber), _readEncrypted);
        }

        string GetVerseCommentary(int versionId, int bookId, int chapterNumber, int verseNumber)
        {
            if (_fileReader == null) { throw new Exception("File Reader object is null"); }

            XPathDocument docCommentary = new XPathDocument(_fileReader.ReadEncrypted(CoreHelper.GetCommentaryFileName(_dataFolderPath, bookId, chapterNumber)));
            XPathNavigator navDoc = docCommentary.CreateNavigator();
            XPathExpression xpath = XPathExpression.Compile("commentaries/commentary/version[@id=" + versionId.ToString() + "]/..//comments/comment/verse[@number=" + verseNumber.ToString() + "]/..");
            XPathNodeIterator itrCommentary = navDoc.Select(xpath);
            if (itrCommentary != null)
            {
                if (itrCommentary.Count > 0)
                {
                    foreach (XPathNavigator navCommentary in itrCommentary)
                    {
                    }
                }
            }
            return string.Empty;
        }
    }
}
