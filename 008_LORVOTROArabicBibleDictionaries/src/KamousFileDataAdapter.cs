/*
 * Loads the dictionary words for one letter from an XML file chosen by the letter's language name
 * and number, wrapping each Word element as a KamousWord.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Dictionaries
{
    using CYRITRA.Common.DataAccess;
    using CYRITRA.Common.Helpers;
    using CYRITRA.Common.Interfaces;
    using LORVOTRO.ArabicBible.Core;
    using LORVOTRO.ArabicBible.Interfaces;

    public class KamousFileDataAdapter : FileDataAdapterBase, IKamousDataAdapter
    {
        /// <summary>
        /// The reader may be null, in which case GetWords returns null instead of a list.
        /// </summary>
        public KamousFileDataAdapter(IFileReader fileReader)
        {
            _fileReader = fileReader;
        }

        #region IKamousDataAdapter Members

        public List<IKamousWord> GetWords(ILetter letter)
        {
            List<IKamousWord> words = null;
            
            if (_fileReader != null)
            {
                // Once a reader exists, the result is never null: a missing file yields an empty
                // list.
                words = new List<IKamousWord>();
                // The path is the data folder, then a subfolder named after the language, then the
                // letter number formatted by AppHelper with an .xml extension.
                string filePath = Path.Combine(GetDataFolderPath(_dataFolderPath), GetFilePath(letter.Language.Name, letter.Number));
                if (File.Exists(filePath))
                {
                    XPathDocument xdoc = new XPathDocument(_fileReader.Read(filePath));
                    if (xdoc != null)
                    {
                        // The XPath matches Word elements at any depth, in document order.
                        XPathNodeIterator wordNodes = xdoc.CreateNavigator()
                            .Select(@"//Word");

                        foreach (XPathNavigator wordNode in wordNodes)
                        {
                            // The text attribute is read with no namespace, so a Word without it
                            // gets an empty string.
                            words.Add(new KamousWord(letter, wordNode.GetAttribute("text", ""), wordNode));
                        }
                    }
                }
            }

            return words;
        }

        #endregion

        #region Private Methods

        private string GetFilePath(string language, int letterNumber)
        {
            return Path.Combine(language, AppHelper.Get2DigitNumber(letterNumber) + ".xml");
        }

        #endregion
    }
}
