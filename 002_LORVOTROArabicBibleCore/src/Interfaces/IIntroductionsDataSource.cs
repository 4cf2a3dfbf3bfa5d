/*
 * Tells which books have introductions, in which languages and by which authors, and returns a
 * book's introduction as an XPathDocument for querying.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the book introductions, their languages and authors.
    /// </summary>
    public interface IIntroductionsDataSource
    {
        IBibleDataSource BibleDataSource { get; set; }

        bool BookHasIntro(int bookId);

        bool BookHasIntro(int languageId, int bookId);

        List<ILanguage> GetInroLanguages(int bookId);

        List<IAuthor> GetIntroAuthors(IBook book, ILanguage language);

        XPathDocument GetIntroduction(int bookId);
    }
}
