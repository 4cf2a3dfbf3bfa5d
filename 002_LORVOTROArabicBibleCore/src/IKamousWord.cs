using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents Dictionary words
    /// </summary>
    public interface IKamousWord 
    {
        /// <summary>
        /// Gets the word's letter
        /// </summary>
        ILetter Letter { get; }


        /// <summary>
        /// Gets the word's text
        /// </summary>
        string Text { get; }


        /// <summary>
        /// Gets the word's description
        /// </summary>
        XPathNavigator Description { get; }
    }
}
