using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// a verse in the chapter
    /// </summary>
    public class Verse : IVerse 
    {
        #region Private Members

        //Holds reference chapter object
        protected IChapter _chapter;

        //Holds the verse number
        protected int _number;

        //Holds list of dictionary itmes ids
        protected List<IDictionaryRecord> _dictionaryItems;

        //Holds the verse title
        protected string _title = string.Empty;

        //Holds the verse narration
        protected string _narration = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of BibleVerse object with the passed
        /// parameters
        /// </summary>
        /// <param name="chapter">Chapter reference object</param>
        /// <param name="number">Verse number</param>
        /// <param name="title">Verse title</param>
        /// <param name="narration">Verse narration</param>
        public Verse(IChapter chapter,int number, string title, string narration)
        {
            // A verse keeps its owning chapter and its text. DictionaryItems stays null until it
            // is assigned.
            _chapter = chapter;
            _number = number;
            _title = title;
            _narration = narration;
        }


        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets the chpater to which this verse belong to
        /// </summary>
        public IChapter Chapter
        {
            get { return _chapter; }
        }


        /// <summary>
        /// Gets the verse number
        /// </summary>
        public int Number
        {
            get { return _number; }
        }


        /// <summary>
        /// Gets the verse title
        /// </summary>
        public string Title
        {
            get { return _title; }
        }


        /// <summary>
        /// Gets the verse narration
        /// </summary>
        public string Narration
        {
            get { return _narration; }
        }


        /// <summary>
        /// Gets/Sets a list of references to related dictionary items
        /// </summary>
        public List<IDictionaryRecord> DictionaryItems
        {
            // The setter lets dictionary records be attached after the verse is built.
            get { return _dictionaryItems; }
            set { _dictionaryItems = value; }
        }
        #endregion

        #region Overrides
        /// <summary>
        ///  Gets this verse string narration
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ToString gives the verse text itself.
            return Narration;
        }
        #endregion 
    }
}
