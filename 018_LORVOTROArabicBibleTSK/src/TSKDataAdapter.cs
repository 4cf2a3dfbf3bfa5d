/*
 * Loads one chapter's cross-reference data from a per-chapter XML file, read through the base
 * class and optionally decrypted, and turns it into a list of verse entries. GetChapterTSK reads
 * the file, then GetTSK walks each Verse element, collecting its own references plus, for each
 * Word, the word's version texts and references. GetBCVReferences serves both verses and words.
 * Both GetTSK and GetBCVReferences return null rather than an empty list when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRITRA.Common.DataAccess;
using CYRITRA.Common.Interfaces;
using System.Xml.XPath;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.TSK
{
    public class TSKDataAdapter : FileDataAdapterBase, IFileDataAdapter, ITSKDataAdapter
    {
        #region Private variable(s)

        /// <summary>
        /// Defaults to true, so every constructor that takes no flag reads files as encrypted.
        /// </summary>
        private bool _readEncrypted = true;

        #endregion

        #region Constructor(s)

        public TSKDataAdapter() { }

        public TSKDataAdapter(IFileReader fileReader)
        {
            // Both fields are inherited from FileDataAdapterBase. Each longer constructor chains
            // to the shorter one and sets one more field.
            this._fileReader = fileReader;
        }

        public TSKDataAdapter(IFileReader fileReader, string dataFolderPath)
            : this(fileReader)
        {
            this._dataFolderPath = dataFolderPath;
        }

        public TSKDataAdapter(IFileReader fileReader, string dataFolderPath, bool readEncrypted)
            : this(fileReader, dataFolderPath)
        {
            this._readEncrypted = readEncrypted;
        }

        #endregion

        #region Methods

        public List<ITSKReference> GetChapterTSK(int bookId, int chapterNumber)
        {
            // A null document from the read, or one with no Verse elements, makes this return
            // null.
            return this.GetTSK(ReadFromFile(bookId, chapterNumber), bookId, chapterNumber);
        }

        private List<ITSKReference> GetTSK(XPathDocument docTSK, int bookId, int chapterNumber)
        {
            if (docTSK != null)
            {
                int verseNumber;
                // The "//Verse" expression matches Verse elements at any depth, not just under the
                // root.
                XPathNodeIterator nodesVerse = docTSK.CreateNavigator().Select(XPathExpression.Compile("//Verse"));
                if (nodesVerse != null && nodesVerse.Count > 0)
                {
                    List<ITSKReference> TSKReferences = new List<ITSKReference>();
                    foreach (XPathNavigator navVerse in nodesVerse)
                    {
                        // int.Parse throws if the number attribute is missing or not numeric,
                        // which stops the whole chapter.
                        verseNumber = int.Parse(navVerse.GetAttribute("number", ""));
                        List<IBCVReference> bcvReferences = this.GetBCVReferences(navVerse);

                        List<ITSKWord> TSKWords = new List<ITSKWord>();
                        XPathNodeIterator nodesWords = navVerse.Select(XPathExpression.Compile("Word"));
                        foreach (XPathNavigator navWord in nodesWords)
                        {
                            IDictionary<int, string> WordVersions = new Dictionary<int, string>();
                            XPathNodeIterator nodesVersions = navWord.Select(XPathExpression.Compile("Versions/Version"));
                            foreach (XPathNavigator navVersion in nodesVersions)
                            {
                                // Dictionary.Add throws on a repeated version id within one word.
                                WordVersions.Add(int.Parse(navVersion.GetAttribute("id", "")), navVersion.GetAttribute("text", ""));
                            }

                            // The word's reference list is null when the word has no
                            // References/Reference children.
                            TSKWords.Add(new TSKWord(WordVersions, this.GetBCVReferences(navWord)));
                        }

                        // bcvReferences may likewise be null for a verse without references.
                        TSKReferences.Add(new TSKReference(bookId, chapterNumber, verseNumber, bcvReferences, TSKWords));
                    } 
                    return TSKReferences;
                }
            }
            return null;
        }

        private List<IBCVReference> GetBCVReferences(XPathNavigator navParent)
        {
            XPathNodeIterator nodesReferences = navParent.Select(XPathExpression.Compile("References/Reference"));
            if (nodesReferences != null && nodesReferences.Count > 0)
            {
                List<IBCVReference> bcvReferences = new List<IBCVReference>();
                foreach (XPathNavigator navReference in nodesReferences)
                {
                    // bookId and chapter are parsed as integers, while verse is kept as the raw
                    // attribute string.
                    bcvReferences.Add(new BCVReference(int.Parse(navReference.GetAttribute("bookId", ""))
                        , int.Parse(navReference.GetAttribute("chapter", ""))
                        , navReference.GetAttribute("verse", "")));
                }
                return bcvReferences;
            }
            return null;
        }

        private XPathDocument ReadFromFile(int bookId, int chapterNumber)
        {
            // The file name is built from the resolved data folder, book and chapter. The
            // encryption flag is passed through to the base reader.
            return base.ReadFromFile(CoreHelper.GetTSKFileName(base.GetDataFolderPath(this._dataFolderPath), bookId, chapterNumber), this._readEncrypted);
        }

        #endregion
    }
}
