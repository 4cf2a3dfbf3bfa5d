/*
 * Declares fetching verses of one chapter in one version, narrowed by a verse range passed as a
 * string.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ITSKController
    {
        List<IVerse> GetVerses(int versionId, int bookId, int chapter, string verseRange);
	}
}
