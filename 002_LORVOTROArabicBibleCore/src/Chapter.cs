using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Provides information about a chapter in the Bible
    /// </summary>
    public class Chapter: IChapter
    {
        #region Private Members

        /// <summary>
        /// These flags start false and nothing in this class sets them.
        /// </summary>
        protected bool _dictionaryPopulated = false;
        protected bool _commentariesPopulated = false;
        protected IBook _book;
        protected int _number;
        protected List<IVerse> _verseCollection;
        protected List<ICommentary> _commentaryCollection = null;

        #endregion

        #region Constructors

        /// <summary>
        /// CommentaryCollection stays null until it is assigned through its setter.
        /// </summary>
        public Chapter(IBook book, int number, List<IVerse> verseCollection)
        {
            _book = book;
            _number = number;
            _verseCollection = verseCollection;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the Book to which this chapter belongs to
        /// </summary>
        public IBook Book
        {
            get { return _book; }
        }


        /// <summary>
        /// Gets the chapter number
        /// </summary>
        public int Number
        {
            get { return _number; }
        }


        /// <summary>
        /// Gets the chapter's verse collection
        /// </summary>
        public List<IVerse> VerseCollection
        {
            get { return _verseCollection; }
        }


        /// <summary>
        /// Gets or Sets the Chapter's Commentary collection
        /// </summary>
        public List<ICommentary> CommentaryCollection
        {
            get { return _commentaryCollection; }
            set { _commentaryCollection = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the desired verse
        /// </summary>
        /// <param name="verseNumber"></param>
        /// <returns></returns>
        public IVerse GetVerse(int verseNumber)
        {
            // Matches on Verse.Number, not on the index. Returns null when no verse has that
            // number.
            for (int i = 0; i < VerseCollection.Count; i++)
            {
                if (VerseCollection[i].Number == verseNumber)
                {
                    return VerseCollection[i];
                }
            }

            return null;
        }

        #endregion
        #region Overrides

        /// <summary>
        /// The chapter shows as its bare number, for example "3".
        /// </summary>
        public override string ToString()
        {
            return _number.ToString();
        }

        #endregion
    }
}
