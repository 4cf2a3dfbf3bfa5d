/*
 * Builds the paths of the XML data files from a data folder and book and chapter numbers, and maps
 * a book number to its English name.
 */
using System.IO;
using CYRITRA.Common.Helpers;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Names the data files of a book or chapter: the two-digit book number first, then the
    /// two-digit chapter number, e.g. 43_01.xml.
    /// </summary>
    public static class CoreHelper
    {
        /// <summary>
        /// Sixty-six names from Genesis to Revelation, 39 then 27. Index 0 holds book 1, so
        /// GetBookName subtracts one.
        /// </summary>
        private static readonly string[] _bookNames = {
            "Genesis", "Exodus", "Leviticus", "Numbers", "Deuteronomy", "Joshua", "Judges", "Ruth",
            "1Samuel", "2Samuel", "1Kings", "2Kings", "1Chronicles", "2Chronicles", "Ezra", "Nehemiah",
            "Esther", "Job", "Psalms", "Proverbs", "Ecclesiastes", "SongOfSongs", "Isaiah", "Jeremiah",
            "Lamentations", "Ezekiel", "Daniel", "Hosea", "Joel", "Amos", "Obadiah", "Jonah", "Micah",
            "Nahum", "Habakkuk", "Zephaniah", "Haggai", "Zechariah", "Malachi",
            "Matthew", "Mark", "Luke", "John", "Acts", "Romans", "1Corinthians", "2Corinthians",
            "Galatians", "Ephesians", "Philippians", "Colossians", "1Thessalonians", "2Thessalonians",
            "1Timothy", "2Timothy", "Titus", "Philemon", "Hebrews", "James", "1Peter", "2Peter",
            "1John", "2John", "3John", "Jude", "Revelation" };

        /// <summary>
        /// The English name of a book, as the audio files are named.
        /// </summary>
        public static string GetBookName(int bookId)
        {
            // Valid book ids are 1 to 66; 0 or 67 falls outside the array and throws
            // IndexOutOfRangeException. Example: 43 gives index 42, which is "John".
            return _bookNames[bookId - 1];
        }

        public static string GetIntroductionFileName(string dataFolderPath, int bookId)
        {
            // An introduction file is named by the book number alone, with no chapter part.
            return Path.Combine(dataFolderPath, AppHelper.Get2DigitNumber(bookId) + ".xml");
        }

        public static string GetTSKFileName(string dataFolderPath, int bookId, int chapterNumber)
        {
            // TSK data uses the same file name as the commentary data, so only the folder passed
            // in tells the two apart.
            return GetChapterFileName(dataFolderPath, bookId, chapterNumber);
        }

        public static string GetCommentaryFileName(string dataFolderPath, int bookId, int chapterNumber)
        {
            // Same name as GetTSKFileName; the caller's folder decides which data is read.
            return GetChapterFileName(dataFolderPath, bookId, chapterNumber);
        }

        private static string GetChapterFileName(string dataFolderPath, int bookId, int chapterNumber)
        {
            // Book and chapter are joined by an underscore; Path.Combine adds a directory
            // separator unless dataFolderPath already ends with one.
            return Path.Combine(dataFolderPath, AppHelper.Get2DigitNumber(bookId) + "_" + AppHelper.Get2DigitNumber(chapterNumber) + ".xml");
        }
    }
}
