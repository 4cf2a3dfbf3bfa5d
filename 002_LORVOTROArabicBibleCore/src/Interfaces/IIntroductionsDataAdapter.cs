using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the book introductions.
    /// </summary>
    public interface IIntroductionsDataAdapter
    {
        bool BookHasIntro(int bookId);

        XPathDocument GetIntroduction(int bookId);
    }
}
