using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Dictionaries
{
    using LORVOTRO.ArabicBible.Core;
    using LORVOTRO.ArabicBible.Interfaces;

    /// <summary>
    /// The Kamous of one language: its letters, in the order of the window's letter buttons, and
    /// the words of each letter, read through the adapter and sorted by their text.
    /// </summary>
    public class KamousDataSource : IKamousDataSource
    {
        private const string _alphabet = "ابتثجحخدذرزسشصضطظعغفقكلمنهوي";
        private readonly IKamousDataAdapter _kamousDataAdapter;
        private List<ILetter> _letters = new List<ILetter>();

        public KamousDataSource(IKamousDataAdapter kamousDataAdapter)
        {
            _kamousDataAdapter = kamousDataAdapter;
        }

        #region IKamousDataSource Members

        public void LoadDataSource(ILanguage language)
        {
            _letters = new List<ILetter>();
            for (int number = 1; number <= _alphabet.Length; number++)
                _letters.Add(new Letter(language, number, _alphabet[number - 1]));
        }

        public List<ILetter> GetLetters()
        {
            return _letters;
        }

        public ILetter GetLetter(int letterNumber)
        {
            return _letters.Find(letter => letter.Number == letterNumber);
        }

        public List<IKamousWord> GetWords(ILetter letter)
        {
            List<IKamousWord> words = _kamousDataAdapter.GetWords(letter);
            words.Sort((first, second) => string.CompareOrdinal(first.Text, second.Text));
            return words;
        }

        #endregion
    }
}
