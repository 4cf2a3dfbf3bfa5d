/*
 * Holds the testament, book and chapter a study view starts at; StudyController applies these
 * three values to its selector when the view loads.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
    public class StudyViewArguments : IStudyViewArguments
    {
        protected int _testamentId;
        protected int _bookId;
        protected int _chapter;

        /// <summary>
        /// Leaves all three values at 0.
        /// </summary>
        public StudyViewArguments() { }
        public StudyViewArguments(int testamentId, int bookId, int chapter)
        {
            _testamentId = testamentId;
            _bookId = bookId;
            _chapter = chapter;
        }

        public int TestamentId { get { return _testamentId; } set { _testamentId = value; } }
        public int BookId { get { return _bookId; } set { _bookId = value; } }
        public int Chapter { get { return _chapter; } set { _chapter = value; } }
    }
}
