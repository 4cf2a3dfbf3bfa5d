/*
 * Describes a titled promise with a parent id and language id, and the list of verse groups that
 * belong to it.
 */
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    public interface IPromise
    {
        int Id { get; }
        string Title { get; }
        int ParentId { get; }
        int LanguageId { get; }
        List<IPromiseVerse> PromiseVerses { get; }
    }
}
