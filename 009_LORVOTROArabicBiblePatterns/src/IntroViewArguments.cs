/*
 * Carries the testament, book and language an introductions view starts with, as a plain holder
 * behind IIntroViewArguments.
 */
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class IntroViewArguments : IIntroViewArguments
    {
        protected int _testamentId;
        protected int _bookId;
        protected ILanguage _language;
        #region IIntroArgument Implementation

        /// <summary>
        /// Leaves both ids at 0 and the language null, so callers must set them before use.
        /// </summary>
        public IntroViewArguments() { }
        /// <summary>
        /// Stores the three values as given; the language reference is kept, not copied.
        /// </summary>
        public IntroViewArguments(int testamentId, int bookId, ILanguage language)
        {
            _testamentId = testamentId;
            _bookId = bookId;
            _language = language;
        }

        public int TestamentId { get { return _testamentId; } set { _testamentId = value; } }
        public int BookId { get { return _bookId; } set { _bookId = value; } }
        public ILanguage Language { get { return _language; } set { _language = value; } }
        #endregion
    }    
}
