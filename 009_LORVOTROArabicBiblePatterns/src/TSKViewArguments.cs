/*
 * Holds the version, testament, book and chapter that TSKController applies to its selector when
 * the view loads, version first.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
    public class TSKViewArguments : ITSKViewArguments
    {
        /// <summary>
        /// All four values default to 0.
        /// </summary>
        public TSKViewArguments() { }
        public TSKViewArguments(int versionId, int testamentId, int bookId, int chapterNumber)
        {
            VersionId = versionId;
            TestamentId = testamentId;
            BookId = bookId;
            ChapterNumber = chapterNumber;
        }

        public int VersionId { get; set; }
        public int TestamentId { get; set; }
        public int BookId { get; set; }
        public int ChapterNumber { get; set; }
    }
}
