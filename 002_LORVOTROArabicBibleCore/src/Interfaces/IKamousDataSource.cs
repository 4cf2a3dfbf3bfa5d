using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Gives the Kamous letters of a language and the words of a letter.
    /// </summary>
    public interface IKamousDataSource
    {
        void LoadDataSource(ILanguage language);

        List<ILetter> GetLetters();

        ILetter GetLetter(int letterNumber);

        List<IKamousWord> GetWords(ILetter letter);
    }
}
