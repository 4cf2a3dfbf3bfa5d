/*
 * Caches commentary lists by book and chapter, reading each list from the data adapter the first
 * time it is asked for, and can narrow a list to one language. The three-argument lookup goes
 * through the cache first and then filters the cached list by language. The cache lives as long as
 * the instance.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using System.Collections.Generic;
using System;

namespace LORVOTRO.ArabicBible.Commentaries
{
    public class CommentariesDataSource : ICommentariesDataSource
    {
        protected ICommentariesDataAdapter _commentariesDataAdapter;
        protected IDictionary<string, List<ICommentary>> _cache;

        #region Constructors

        public CommentariesDataSource()
        {
            _cache = new Dictionary<string, List<ICommentary>>();
        }

        public CommentariesDataSource(ICommentariesDataAdapter commentariesDataAdapter)
            : this()
        {
            _commentariesDataAdapter = commentariesDataAdapter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the data adapter instance to be used to 
        /// read Commentaries data from the underlying data source.
        /// </summary>
        public ICommentariesDataAdapter CommentariesDataAdapter
        {
            get { return _commentariesDataAdapter; }
            // Replacing the adapter does not clear the cache, so keys already cached keep
            // returning lists read through the earlier adapter.
            set { _commentariesDataAdapter = value; }
        }

        #endregion

        #region Methods

        public List<ICommentary> GetCommentaries(int languageId, int bookId, int chapterNumber)
        {
            return GetCommentaries(languageId,
                GetCommentaries(bookId, chapterNumber));
        }

        public List<ICommentary> GetCommentaries(int bookId, int chapterNumber)
        {
            // Book 1, chapter 3 gives the key "1.3"; the dot keeps book 11, chapter 2 apart from
            // book 1, chapter 12.
            string key = bookId.ToString() + "." + chapterNumber.ToString();
            if (_cache == null || !_cache.Keys.Contains(key))
            {
                // Whatever the adapter returns, null included, is stored, so later calls for this
                // key skip the adapter. The cached list object itself is returned, so changes a
                // caller makes to it show up in the cache.
                _cache.Add(key, _commentariesDataAdapter.GetCommentaries(bookId, chapterNumber));
            }
            return _cache[key];
        }

        private List<ICommentary> GetCommentaries(int languageId, List<ICommentary> commentaryList)
        {
            List<ICommentary> result = new List<ICommentary>();
            if (commentaryList != null && commentaryList.Count > 0)
            {
                foreach (ICommentary commentary in commentaryList)
                {
                    if (commentary.LanguageId == languageId)
                    {
                        result.Add(commentary);
                    }
                }
            }
            // The result is null, not an empty list, when nothing matches or the input list is
            // null or empty; matches keep their input order.
            if (result.Count <= 0) return null;
            return result;
        }

        #endregion
    }
}
