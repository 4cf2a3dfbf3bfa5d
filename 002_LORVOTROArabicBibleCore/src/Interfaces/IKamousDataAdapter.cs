using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the Kamous words of a letter.
    /// </summary>
    public interface IKamousDataAdapter
    {
        List<IKamousWord> GetWords(ILetter letter);
    }
}
