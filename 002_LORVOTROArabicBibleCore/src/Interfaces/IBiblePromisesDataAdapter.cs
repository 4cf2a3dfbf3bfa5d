using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the promises and their verse lists.
    /// </summary>
    public interface IBiblePromisesDataAdapter
    {
        List<IPromise> GetBiblePromises();

        List<IPromiseVerse> GetPromisesVerses();
    }
}
