/*
 * Holds the versions, plus the testament, book, chapter and verse, that a reading view starts at.
 */
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class ReadViewArguments : IReadViewArguments
    {
        protected List<int> _versionIds;
        protected int _testamentId;
        protected int _bookId;
        protected int _chapterNumber;
        protected int _verseNumber;
        
        /// <summary>
        /// Starts with an empty version list, so VersionIds is not null unless it is set to null;
        /// the numbers stay 0.
        /// </summary>
        public ReadViewArguments()
        {
            _versionIds = new List<int>();
        }
        public ReadViewArguments(List<int> versionIds, int testamentId, int bookId, int chapterNumber, int verseNumber)
        {
            // Keeps the caller's list reference rather than a copy, and accepts null as given.
            _versionIds = versionIds;
            _testamentId = testamentId;
            _bookId = bookId;
            _chapterNumber = chapterNumber;
            _verseNumber = verseNumber;
        }

        public List<int> VersionIds { get { return _versionIds; } set { _versionIds = value; } }
        public int TestamentId { get { return _testamentId; } set { _testamentId = value; } }
        public int BookId { get { return _bookId; } set { _bookId = value; } }
        public int ChapterNumber { get { return _chapterNumber; } set { _chapterNumber = value; } }
        public int VerseNumber { get { return _verseNumber; } set { _verseNumber = value; } }
    }    
}
