using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a Treasurey Of Scriptures (TSK) reference
    /// </summary>
    public class TSKReference: ITSKReference
    {
      /// <summary>
        ///  Initializes a new instance of TSKReference 
      /// </summary>
      /// <param name="bookId">Book's id</param>
      /// <param name="chapter">Chapter number</param>
      /// <param name="verse">Verse number</param>
      /// <param name="bcvReferences">Reference data</param>
      /// <param name="words">Word level references</param>
        public TSKReference(int bookId, int chapter, int verse, List<IBCVReference> bcvReferences, List<ITSKWord> words)
        {
            // The lists are kept by reference, so later changes made by the caller show through
            // BCVReferences and Words.
            BookId = bookId;
            Chapter = chapter;
            Verse = verse;
            BCVReferences = bcvReferences;
            Words = words;
        }

        /// <summary>
        /// Gets or sets the book's id
        /// </summary>
        public int BookId { get; set; }

        /// <summary>
        /// Gets or sets the chapter number
        /// </summary>
        public int Chapter { get; set; }

        /// <summary>
        /// Gets or sets the verse number
        /// </summary>
        public int Verse { get; set; }

        /// <summary>
        /// Gets the BCV References list
        /// </summary>
        public List<IBCVReference> BCVReferences { get; private set; }

        /// <summary>
        /// Gets a list of references on the word level
        /// </summary>
        public List<ITSKWord> Words { get; private set; }

        /// <summary>
        /// Returns true if this object or any of its Words contain a none empty references array, false otherwise
        /// </summary>
        public bool HasReferences()
        {
            // && binds tighter than ||. The verse counts as referenced if its own list is
            // non-empty, or failing that if any word has references. Null lists count as empty.
            return BCVReferences != null && BCVReferences.Count > 0 || AnyWordHasReferences();
        }

        /// <summary>
        /// A null Words list, or a list with no word that has references, gives false. Each element
        /// is expected to be non-null.
        /// </summary>
        private bool AnyWordHasReferences()
        {
            if (Words != null)
            {
                foreach (ITSKWord word in Words)
                {
                   if(word.HasReferences())
                   {
                       return true;
                   }
                }
            }
            return false;
        }
    }
}
