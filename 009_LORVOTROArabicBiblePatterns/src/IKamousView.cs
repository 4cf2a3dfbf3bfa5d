/*
 * Contract for a Kamous view. A controller handles ViewLoaded, LetterChanged and
 * SearchResultWordSelected. It pushes letters, words, word descriptions and search results into
 * the view. It selects a letter, and selects a word either by object or by its index.
 * InitialArguments gives the letter and word to start with.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IKamousView
    {
        event System.EventHandler ViewLoaded;
        event System.EventHandler LetterChanged;
        event System.EventHandler SearchResultWordSelected;        
        IObjectFactoryInfo ObjectFactoryInfo { get; }
        ViewStatus Status { get; set; }
        ILanguage Language { get; set; }
        ILetter SelectedLetter { get; set; }
        void ShowLetters(List<ILetter> letters);
        void SelectLetter(ILetter letter);
        void SelectWord(IKamousWord word);
        void SelectWord(int wordIndex);
        void ShowWords(List<IKamousWord> words);
        void ShowWordDescription();
        void ShowSearchResult(List<IKamousWord> words);
        IKamousViewArguments InitialArguments { get; set; }
    }
}
