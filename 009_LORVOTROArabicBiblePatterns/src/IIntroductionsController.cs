/*
 * Supplies an introduction as an XPath navigator and looks up authors and publishers by their ids.
 */
using System.Xml.XPath;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IIntroductionsController
    {
        XPathNavigator GetIntroduction();
        IAuthor GetAuthor(int authorId);
        IPublisher GetPublisher(int publisherId);
    }
}
