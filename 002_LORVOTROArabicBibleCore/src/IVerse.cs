/*
 * Describes a verse within its chapter, with its number, title, narration and a settable list of
 * dictionary records.
 */
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    public interface IVerse
    {
        IChapter Chapter { get; }
        int Number { get; }
        string Title { get; }
        string Narration { get; }
        List<IDictionaryRecord> DictionaryItems { get; set; }
    }
}
