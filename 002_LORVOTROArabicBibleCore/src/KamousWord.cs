/*
 * Pairs a dictionary word's text with its letter and an XPathNavigator over its description, all
 * fixed by the constructor. ToString returns the text, so the word appears as itself wherever it
 * is turned into a string.
 */
using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Core
{
    public class KamousWord : IKamousWord
    {
        protected ILetter _letter = null;
        protected XPathNavigator _description = null;
        protected string _text = string.Empty;

        /// <summary>
        /// Initializes new KamousWord object with the passed parameters
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="text"></param>
        /// <param name="description"></param>
        public KamousWord(ILetter letter, string text, XPathNavigator description)
        {
            _letter = letter;
            _text = text;
            _description = description;
        }

        public ILetter Letter
        {
            get { return _letter; }
        }

        public string Text
        {
            get { return _text; }
        }

        /// <summary>
        /// Returns the stored navigator as given, so any XPath query on it runs from wherever it
        /// was positioned when passed in.
        /// </summary>
        public XPathNavigator Description
        {
            get { return _description; }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
