/*
 * Loads promise records and their verse references from two XML files, Promises.xml and
 * PromisesVerses.xml, found in the data folder that the base class resolves. Each public method
 * reads its file through the injected file reader, parses the whole text into an XmlDocument and
 * maps each matching element's attributes to a core object. GetVerses is the helper that gathers
 * the verse numbers nested under each PromiseVerse element.
 */
using CYRITRA.Common.Interfaces;
using LORVOTRO.ArabicBible.Interfaces;
using System.Collections.Generic;
using System.IO;
using CYRITRA.Common.DataAccess;
using LORVOTRO.ArabicBible.Core;
using System.Xml;

namespace LORVOTRO.ArabicBible.DataAccess
{
    /// <summary>
    /// Implementation of <see cref="IBiblePromisesDataAdapter"/> using files as a way of data storage (in xml files).
    /// </summary>
    public class BiblePromisesFileDataAdapter : FileDataAdapterBase, IBiblePromisesDataAdapter
    {
        public BiblePromisesFileDataAdapter(IFileReader fileReader)
        {
            // The injected reader is used for every file access, so a test can supply its own
            // reader in place of the file system.
            _fileReader = fileReader;
        }

        /// <see cref="IBiblePromisesDataAdapter.GetBiblePromises"/>
        public List<IPromise> GetBiblePromises()
        {
            List<IPromise> biblePromises = null;
            string pathPromises = Path.Combine(this.GetDataFolderPath(_dataFolderPath), "Promises.xml");
            StreamReader sr = _fileReader.Read(pathPromises);
            // When the reader returns null, the method returns null rather than an empty list, so
            // callers must check for both.
            if (sr != null)
            {
                biblePromises = new List<IPromise>();
                XmlDocument x = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as DTDs
                // referenced by the file.
                x.XmlResolver = null;
                // The using block disposes the reader once its full text has been read, before any
                // parsing of nodes.
                using (sr)
                {
                    x.LoadXml(sr.ReadToEnd());
                }
                // The "//Promise" path matches Promise elements at any depth in the document. A
                // missing attribute or a non-numeric value stops the whole load with an exception.
                foreach (XmlNode nodePromise in x.SelectNodes("//Promise"))
                {
                    biblePromises.Add(new Promise(int.Parse(nodePromise.Attributes["id"].Value),
                                            nodePromise.Attributes["title"].Value,
                                            int.Parse(nodePromise.Attributes["parentId"].Value),
                                            int.Parse(nodePromise.Attributes["languageId"].Value)));
                }
            }

            return biblePromises;
        }

        /// <see cref="IBiblePromisesDataAdapter.GetPromisesVerses"/>
        public List<IPromiseVerse> GetPromisesVerses()
        {
            List<IPromiseVerse> promisesVerses = null;
            string pathPromises = Path.Combine(this.GetDataFolderPath(_dataFolderPath), "PromisesVerses.xml");
            StreamReader sr = _fileReader.Read(pathPromises);
            if (sr != null)
            {
                promisesVerses = new List<IPromiseVerse>();
                XmlDocument x = new XmlDocument();
                x.XmlResolver = null;
                using (sr)
                {
                    x.LoadXml(sr.ReadToEnd());
                }
                // Each PromiseVerse element supplies one promise id, book and chapter, plus a list
                // of verse numbers read from its children.
                foreach (XmlNode nodePromiseVerse in x.SelectNodes("//PromiseVerse"))
                {
                    promisesVerses.Add(new PromiseVerse(int.Parse(nodePromiseVerse.Attributes["id"].Value),
                                            int.Parse(nodePromiseVerse.Attributes["promiseId"].Value),
                                            int.Parse(nodePromiseVerse.Attributes["bookId"].Value),
                                            int.Parse(nodePromiseVerse.Attributes["chapter"].Value),
                                            this.GetVerses(nodePromiseVerse)));
                }
            }

            return promisesVerses;
        }

        /// <summary>
        /// Reads the verses for the given promisevers node in xml file.
        /// </summary>
        /// <param name="nodePromiseVerse">The node promise verse.</param>
        private List<int> GetVerses(XmlNode nodePromiseVerse)
        {
            List<int> verses = new List<int>();
            // The relative path only searches the children of this node, so verses are not mixed
            // between entries. For example, Verses holding Verse id="3" and Verse id="5" gives [3,
            // 5], and no Verses element gives an empty list.
            foreach(XmlNode nodeVerse  in nodePromiseVerse.SelectNodes("Verses/Verse"))
            {
                verses.Add(int.Parse(nodeVerse.Attributes["id"].Value));
            }

            return verses;
        }
    }
}
