/*
 * Runs a dictionary view organised by letters. The constructor wires the view events and creates
 * the data sources straight away, and it sets the view's language before loading. On load the data
 * is fetched for that language, the letters are shown, and a letter is opened: its words are
 * listed and the first word's description is displayed. A search scans every word of every letter
 * and hands the matches to the view. Picking a search result jumps to that word's letter and word
 * list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.XPath;

using CYRITRA.Common;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Interfaces;

using LORVOTRO.ArabicBible;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;


namespace LORVOTRO.ArabicBible.Patterns
{
    public class KamousController : IKamousController
    {
        protected IKamousView _view;
        protected IKamousDataSource _kamousDataSource;
        protected IBibleDataSource _bibleDataSource;


        public KamousController(IKamousView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
            _view.LetterChanged += new EventHandler(OnLetterChanged);
            _view.SearchResultWordSelected += new EventHandler(OnSearchResultWordSelected);

            LORVOTROObjectFactory objFactory;
            if (_view.ObjectFactoryInfo != null)
            {
                objFactory = new LORVOTROObjectFactory(_view.ObjectFactoryInfo);
            }
            else
            {
                objFactory = new LORVOTROObjectFactory();
            }
            _bibleDataSource = objFactory.GetBibleDataSource();

            // Set before ViewLoaded, because OnViewLoaded loads the dictionary data for
            // _view.Language.
            _view.Language = _bibleDataSource.GetLanguage(1); // 1: Set Arabic by default
            _kamousDataSource = objFactory.GetKamousDataSource();
        }


        /// <summary>
        /// Text that is empty or only whitespace returns without calling ShowSearchResult, so
        /// earlier results stay on screen. Matches come back in letter order, then in each letter's
        /// word order.
        /// </summary>
        public void SearchKamous(string textToFind)
        {
            if (string.IsNullOrEmpty(textToFind.Trim()))
                return;

            List<IKamousWord> result = new List<IKamousWord>();
            
            foreach (ILetter letter in _kamousDataSource.GetLetters()) 
            {
                foreach (IKamousWord word in _kamousDataSource.GetWords(letter)) 
                {
                    if (IsMatchingWord(textToFind, word)) 
                    {
                        result.Add(word);
                    }
                }
            }

            _view.ShowSearchResult(result);
        }


        public List<IBook> GetBibleBooks()
        {
            return _bibleDataSource.GetAllBooks(_view.Language.Id);
        }


        private void OnViewLoaded(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            _kamousDataSource.LoadDataSource(_view.Language);

            // The fallback branch uses Letters[0], so it needs at least one letter.
            List<ILetter> Letters = _kamousDataSource.GetLetters();
            _view.ShowLetters(Letters);

            if (_view.InitialArguments != null)
            {
                // ProcessLetter first selects word 0 and shows its description. The next two calls
                // then move the selection to the requested word index.
                ProcessLetter(_kamousDataSource.GetLetter(_view.InitialArguments.LetterNumber));
                _view.SelectWord(_view.InitialArguments.WordIndex);
                _view.ShowWordDescription();
            }
            else
            {
                ProcessLetter(Letters[0]);
            }

            _view.Status = ViewStatus.Ready;
        }


        private void ProcessLetter(ILetter letter)
        {
            _view.SelectLetter(letter);
            List<IKamousWord> sortedWords = _kamousDataSource.GetWords(letter);

            ProcessWord(sortedWords);
        }


        private void ProcessWord(List<IKamousWord> words)
        {
            // A letter with no words leaves the previous word list and description in place.
            if ((words != null) && (words.Count > 0))
            {
                _view.ShowWords(words);
                _view.SelectWord(0);
                _view.ShowWordDescription();
            }
        }


        private void OnLetterChanged(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            // The EventArgs is cast through object to the custom argument type and read by its
            // "letter" key. A null letter skips processing, but the status is still set back to
            // Ready.
            ILetter selLetter = ((ICustomEventArguments<string, ILetter>)(object)e).GetArgument("letter");
            if (selLetter != null)
                ProcessLetter(selLetter);

            _view.Status = ViewStatus.Ready;
        }


        /// <summary>
        /// Matches on whole words after diacritics are removed from each section, ignoring case.
        /// The search text is escaped, so it is matched as the text it is: "a.b" does not match
        /// "axb".
        /// </summary>
        private bool IsMatchingWord(string textToFind, IKamousWord word)
        {
            // Returns at the first matching section. InnerXml includes any child markup, so tags
            // are part of the text that is searched.
            foreach (XPathNavigator match in word.Description.Select("Description/Section"))
            {
                if (Regex.IsMatch(
                    AppHelper.RemoveDiacritics(match.InnerXml), 
                    @"\b" + Regex.Escape(textToFind.Trim()) + @"\b",
                    RegexOptions.IgnoreCase) == true)
                {
                    return true;
                }
            }

            return false;
        }


        private void OnSearchResultWordSelected(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            // Get the selected IKamousWord
            IKamousWord selWord = ((ICustomEventArguments<string, IKamousWord>)(object)e)["word"];

            // Select the letter of which the word belongs
            _view.SelectLetter(selWord.Letter);

            // Show all the words of this letter in the words list
            _view.ShowWords(_kamousDataSource.GetWords(selWord.Letter));

            // Select the word in the list and show its description in the relevant control
            _view.SelectWord(selWord);
            _view.ShowWordDescription();

            _view.Status = ViewStatus.Ready;
        }
    }
}
