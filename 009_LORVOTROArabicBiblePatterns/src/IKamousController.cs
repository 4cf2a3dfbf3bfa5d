/*
 * Searches the Kamous for a text and lists the Bible books.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IKamousController
    {
        void SearchKamous(string textToFind);
        List<IBook> GetBibleBooks();
    }
}
