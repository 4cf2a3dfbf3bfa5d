/*
 * Returns cross-reference lists by book and chapter, fetching each chapter once through the
 * assigned adapter and reusing the stored list afterwards.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.TSK
{
    //Note: Data Abstraction (DA) pattern here
    public class TSKDataSource : ITSKDataSource
    {

        /// <summary>
        /// Keyed "book.chapter"; every caller gets the same stored list instance.
        /// </summary>
        protected IDictionary<string, List<ITSKReference>> _cache;

        public TSKDataSource() 
        {
            _cache = new Dictionary<string, List<ITSKReference>>();
        }

        public TSKDataSource(ITSKDataAdapter tskDataAdapter) : this()
        {
            TSKDataAdapter = tskDataAdapter;
        }

        public ITSKDataAdapter TSKDataAdapter{ get; set;}

        public List<ITSKReference> GetTSK(int bookId, int chapterNumber)
        {
            var referenceID = string.Format("{0}.{1}", bookId.ToString(), chapterNumber.ToString()); //e.g. 11.19

            if (_cache == null || !_cache.Keys.Contains(referenceID))
            {
                // Requires TSKDataAdapter to be set first, which the parameterless constructor
                // leaves unassigned.
                _cache.Add(referenceID, TSKDataAdapter.GetChapterTSK(bookId, chapterNumber));
            }

            return _cache[referenceID];
        }
    }
}
