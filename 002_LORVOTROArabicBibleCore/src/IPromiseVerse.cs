/*
 * Points one promise, by its id, at a book and chapter plus a list of verse numbers there.
 */
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    public interface IPromiseVerse
    {
        int Id { get; }
        int PromiseId { get; }
        int BookId { get; }
        int Chapter { get; }
        List<int> Verses { get; }
    }
}
