/*
 * Searches the verses of a Bible version either by reference or by text, and builds short snippets
 * for search suggestions. Search first tries to read the query as a book name followed by a
 * chapter and optional verse numbers, using ApplyRegEx and GetStartAndEndVerses, and resolves it
 * through GetConsecutiveVerses. Otherwise, or when that reference does not resolve, SearchVerses
 * walks every book of the requested type with a matcher chosen by GetSearcher. All matchers share
 * the Searcher delegate shape and compare without regard to case. For Arabic versions the query
 * has its diacritics removed before any matching.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.Helpers;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LORVOTRO.ArabicBible.DataAccess
{    
    /// <summary>
    /// Holds no fields; every method works only on the version and arguments passed to it.
    /// </summary>
    public class BibleSearcher:IBibleSearcher
    {
        #region Public Members

        public List<IVerse> Search(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType)
        {
            // The language name is lowercased first, so "Arabic" and "ARABIC" both qualify; only
            // the query is stripped, and verse narration is matched as stored.
            textToFind = version.Language.Name.ToLower() == "arabic" ? AppHelper.RemoveDiacritics(textToFind) : textToFind; 
            string book;
            int chapter;
            int startVerse;
            int endVerse;
            // A query that parses as a reference, such as "book chapter[:verse[-verse]]", goes to
            // a direct lookup; when its book or chapter is not found, it is searched as text.
            // Anything else is treated as free-text search.
            if (ApplyRegEx(out book, out chapter, out startVerse, out endVerse, textToFind))
            {
                // An empty list, such as for a verse number past the chapter end, is returned as
                // is; only null falls back to text search.
                return GetConsecutiveVerses(version, book, chapter, startVerse, endVerse)
                    ?? SearchVerses(version, bookType, textToFind, searchType);
            }
            else
            {
                return SearchVerses(version, bookType, textToFind, searchType);
            }
        }

        public List<IVerse> GetConsecutiveVerses(IBibleVersion version, string bookNameOrAbreviation, int chapterNumber,
            int startVerseNumber, int endVerseNumber)
        {
            var book = GetBookByNameOrAbbreviation(version, bookNameOrAbreviation);
            if (book == null)
            {
                return null;
            }
            var chapter = version.GetBook(book.Id).GetChapter(chapterNumber);
            if (chapter == null)
            {
                return null;
            }
            // Zero means no verse was given, as in "Genesis 1", so the chapter's own verse
            // collection is returned.
            if (startVerseNumber == 0)
            {
                return chapter.VerseCollection;
            }
            var versesToReturn = new List<IVerse>();
            if (endVerseNumber == 0)
            {
                // Verse numbers are 1-based, hence the -1; a verse past the chapter end gives an
                // empty list instead of an out-of-range error.
                if (startVerseNumber <= chapter.VerseCollection.Count)
                {
                    versesToReturn.Add(chapter.VerseCollection[startVerseNumber - 1]);
                }
            }
            else
            {
                // Min and Max make a reversed range read the same: 3-5 and 5-3 both give
                // verseStart 2 and verseEnd 5, so indices 2 to 4, which are verses 3 to 5.
                int verseStart = System.Math.Min(startVerseNumber, endVerseNumber) - 1;
                int verseEnd = System.Math.Max(startVerseNumber, endVerseNumber);

                // Clamping keeps the loop inside the collection: 3-99 in a 10-verse chapter
                // returns verses 3 to 10, and 20-25 returns an empty list because the loop never
                // runs.
                if (verseEnd > chapter.VerseCollection.Count)
                    verseEnd = chapter.VerseCollection.Count;

                for (int i = verseStart; i < verseEnd; i++)
                {
                    versesToReturn.Add(chapter.VerseCollection[i]);
                }
            }
            return versesToReturn;
        }

        public List<string> GetSearchSuggest(IBibleVersion version, IBookType bookType, string textToFind, int maxReturnCharacters)
        {
            int versesCounter = 1;
            List<string> suggest = new List<string>();
            if (!string.IsNullOrEmpty(textToFind))
            {
                textToFind = version.Language.Name.ToLower() == "arabic" ? AppHelper.RemoveDiacritics(textToFind) : textToFind; 

                string escapedText = Regex.Escape(textToFind);
                // The first branch takes an optional preceding word, the query, the rest of its
                // word and up to two following words; the second takes up to two words before a
                // query found at the end of the verse. For "and God said let there be light" and
                // "God", the match is "and God said let".
                string regularExpressionPattern = @"(^|\s*|\S+\s*)" + escapedText + @"\S*(\s+\S+){0,2}|\S*(\s+\S+){0,2}" + escapedText + @"\S*$";
                for (int i = 0; i < version.BookCollection.Count; i++)
                {
                    var book = version.BookCollection[i];
                    if (book.IsOfBookType(bookType.Id))
                    {
                        for (int j = 0; j < book.ChapterCollection.Count; j++)
                        {
                            var chapter = book.ChapterCollection[j];
                            for (int k = 0; k < chapter.VerseCollection.Count; k++)
                            {
                                var verse = chapter.VerseCollection[k];
                                // The substring test filters verses first, so the regex runs only
                                // on verses that already contain the query.
                                if (SearchPartial(verse.Narration, textToFind))
                                {
                                    var match = Regex.Match(verse.Narration, regularExpressionPattern, RegexOptions.IgnoreCase);
                                    // Duplicates and blank snippets are skipped, so suggestions
                                    // are distinct and kept in the order they first appear across
                                    // books, chapters and verses.
                                    if (!suggest.Contains(match.Value) && !string.IsNullOrEmpty(match.Value.Trim()))
                                    {
                                        suggest.Add(match.Value);
                                    }
                                }
                            }
                        }
                    }
                    versesCounter++;
                }
            }
            if (suggest.Count > 0)
            {
                // The count is put at index 0 as a string, so callers read the count first and
                // then that many snippets; with no matches the list stays empty.
                suggest.Insert(0, suggest.Count.ToString());
            }
            return suggest;
        }

        #endregion

        #region Private Members

        private List<IVerse> SearchVerses(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType)
        {
            // A query of only spaces trims to empty and gives an empty list without scanning any
            // verse.
            textToFind = textToFind.Trim();
            List<IVerse> verses = new List<IVerse>();
            if (!string.IsNullOrEmpty(textToFind))
            {
                var searcher = GetSearcher(searchType);

                for (int i = 0; i < version.BookCollection.Count; i++)
                {
                    var book = version.BookCollection[i];
                    if (book.IsOfBookType(bookType.Id))
                    {
                        for (int j = 0; j < book.ChapterCollection.Count; j++)
                        {
                            var chapter = book.ChapterCollection[j];
                            for (int k = 0; k < chapter.VerseCollection.Count; k++)
                            {
                                var verse = chapter.VerseCollection[k];
                                if (searcher(verse.Narration, textToFind))
                                {
                                    verses.Add(verse);
                                }
                            }
                        }
                    }
                }
            }
            return verses;
        }

        /// <summary>
        /// Ids 1, 2 and 3 select exact, all-words and any-word matching; any other id falls back to
        /// substring matching.
        /// </summary>
        private Searcher GetSearcher(ISearchType searchType)
        {
            switch (searchType.Id)
            {
                case 1:
                    return SearchExact;
                case 2:
                    return SearchAllWords;
                case 3:
                    return SearchAnyWord;
                default:
                    return SearchPartial;
            }
        }

        private bool SearchAllWords(string textToSearch, string textToFind)
        {
            string pattern = string.Empty;
            // The query is split on single spaces, and every word must match somewhere in the
            // verse, in any order.
            string[] words = textToFind.Trim().Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                // The trailing alternative accepts a word that ends in punctuation: "said:"
                // matches "said: Let" because the space after the colon satisfies \W, where a
                // plain \b would fail.
                pattern = @"\b" + Regex.Escape(words[i].Trim()) + @"(\b|\W{1})";
                if (!Regex.IsMatch(textToSearch, pattern, RegexOptions.IgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private bool SearchAnyWord(string textToSearch, string textToFind)
        {
            string pattern = string.Empty;
            string[] words = textToFind.Trim().Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                // The first word that matches ends the loop with true.
                pattern = @"\b" + Regex.Escape(words[i].Trim()) + @"\b";
                if (Regex.IsMatch(textToSearch, pattern, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private bool SearchExact(string textToSearch, string textToFind)
        {
            // The whole trimmed query is one pattern, so "God said" matches only those two words
            // together with one space between them.
            string pattern = @"\b" + Regex.Escape(textToFind.Trim()) + @"\b";
            return Regex.IsMatch(textToSearch, pattern, RegexOptions.IgnoreCase);
        }

        private bool SearchPartial(string textToSearch, string textToFind)
        {
            // Also serves as the prefilter in GetSearchSuggest.
            return textToSearch.IndexOf(textToFind, System.StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        private IBook GetBookByNameOrAbbreviation(IBibleVersion version, string bookNameOrAbbreviation)
        {
            // The first book in collection order whose name or abbreviation matches wins;
            // diacritics are removed on both sides whatever the version's language.
            foreach (var book in version.BookCollection)
            {
                if (IsBookNameMatch(book, bookNameOrAbbreviation) || IsBookAbbreviationMatch(book, bookNameOrAbbreviation))
                    return book;
            }
            return null;
        }

        private bool IsBookNameMatch(IBook book, string bookNameOrAbbreviation)
        {
            return string.Compare(AppHelper.RemoveDiacritics(book.Name), AppHelper.RemoveDiacritics(bookNameOrAbbreviation), true) == 0;
        }

        private bool IsBookAbbreviationMatch(IBook book, string bookNameOrAbbreviation)
        {
            return string.Compare(AppHelper.RemoveDiacritics(book.Abbreviation), AppHelper.RemoveDiacritics(bookNameOrAbbreviation), true) == 0;
        }

        private bool ApplyRegEx(out string book, out int chapter, out int startVerse, out int endVerse, string textToFind)
        {
            book = string.Empty;
            chapter = 0;
            startVerse = 0;
            endVerse = 0;
            bool valid = true;

            if (string.IsNullOrEmpty(textToFind))
            {
                return false;
            }

            //1.  .*\s+\d+(\s+)?:(\s+)?\d+(\s+)?-(\s+)?\d+(\s+)? OR
            //2.  .*\s+\d+(\s+)?:(\s+)?\d+(\s+)? OR
            //3.  .*\s+\d+(\s+)?

            string verseRange = string.Empty;
            // The range pattern is tried before the single-verse pattern because the latter would
            // also match inside "1:3-5" and leave "-5" in the book name.
            string pattern = @"(\s+)?\d+(\s+)?:(\s+)?\d+(\s+)?-(\s+)?\d+(\s+)?";
            string verseNumbers = string.Empty;

            Regex r = new Regex(pattern);
            // Matching starts at index 1, so a leading number is never read as the chapter: "1
            // Kings 2" gives chapter 2 and book "1 Kings".
            if (r.IsMatch(textToFind, 1))
            {
                // For "Genesis 1:3-5" the match is " 1:3-5", which becomes "1:3-5" once spaces are
                // removed, giving chapter 1 and verse text "3-5".
                verseRange = r.Match(textToFind, 1).ToString().Replace(" ", ""); 
                chapter = int.Parse(verseRange.Split(':')[0]);
                verseNumbers = verseRange.Split(':')[1];
                GetStartAndEndVerses(verseNumbers, ref startVerse, ref endVerse);
            }
            else
            {
                r = new Regex(@"(\s+)?\d+(\s+)?:(\s+)?\d+(\s+)?");
                if (r.IsMatch(textToFind, 1))
                {
                    verseRange = r.Match(textToFind, 1).ToString().Replace(" ", ""); 
                    chapter = int.Parse(verseRange.Split(':')[0]);
                    verseNumbers = verseRange.Split(':')[1];
                    GetStartAndEndVerses(verseNumbers, ref startVerse, ref endVerse);
                }
                else
                {
                    r = new Regex(@"(\s+)?\d+(\s+)?");
                    if (r.IsMatch(textToFind, 1))
                    {
                        // "Genesis 5" sets only the chapter, leaving startVerse 0 so the whole
                        // chapter is returned; a digit run too large for int makes int.Parse
                        // throw.
                        chapter = int.Parse(r.Match(textToFind, 1).ToString().Replace(" ", ""));
                    }
                    else
                    {
                        valid = false;
                    }
                }
            }
            if (valid)
            {
                // The book is the query with the matched reference removed and trimmed, using
                // whichever pattern matched last.
                book = textToFind.Replace(r.Match(textToFind, 1).ToString(), "").Trim();
            }
            return valid;
        }

        void GetStartAndEndVerses(string verseRange, ref int startVerse, ref int endVerse)
        {
            if (verseRange != string.Empty)
            {
                // "3-5" sets both numbers to 3 and 5; "3" sets only startVerse and leaves endVerse
                // at 0, which GetConsecutiveVerses reads as a single verse.
                string[] verseNumbers = verseRange.Split('-');
                if (verseNumbers.Length > 1)
                {
                    startVerse = int.Parse(verseNumbers[0]);
                    endVerse = int.Parse(verseNumbers[1]);
                }
                else
                {
                    startVerse = int.Parse(verseRange);
                }
            }
        }

        #endregion
    }

    #region Searcher Delegate

    /// <summary>
    /// The shared shape of the four matchers takes the verse text first and the query second, so
    /// GetSearcher can return any of them.
    /// </summary>
    delegate bool Searcher(string textToSearch, string textToFind);

    #endregion
}
