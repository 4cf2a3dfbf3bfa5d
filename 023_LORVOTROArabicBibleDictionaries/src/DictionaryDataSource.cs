/*
 * Loads dictionary records once from an adapter, groups them into per-version lists keyed by
 * VersionId, and answers whether a version, book or chapter has any entries and which records
 * belong to a verse. Each query first checks that the grouped map exists and is non-empty, then
 * fetches that version's list and scans it linearly against the requested fields. One of the
 * LoadDictionary overloads must run before queries return anything other than false or null.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Dictionaries
{
    public class DictionaryDataSource : IDictionaryDataSource
    {
        protected IDictionaryDataAdapter _dictionaryDataAdapter;
        /// <summary>
        /// Built by LoadDictionaryData; stays null until the adapter returns at least one record,
        /// which is what IsDataLoaded tests.
        /// </summary>
        protected IDictionary<int, List<IDictionaryRecord>> _versionsDictionary;
        /// <summary>
        /// Predicate handed to HasDictionary so each Has* query only supplies its own field
        /// comparison.
        /// </summary>
        protected delegate bool IsMatchingRecord(IDictionaryRecord record);

        public DictionaryDataSource()
        {

        }

        public DictionaryDataSource(IDictionaryDataAdapter dictionaryDataAdapter)
        {
            _dictionaryDataAdapter = dictionaryDataAdapter;
        }

        public IDictionaryDataAdapter DictionaryDataAdapter { get { return _dictionaryDataAdapter; } set { _dictionaryDataAdapter = value; } }

        #region Public Members

        public void LoadDictionary()
        {
            // Skips loading when no adapter is set, and makes repeat calls no-ops once the map has
            // entries; if the adapter returned nothing, the map stays null and a later call asks
            // the adapter again.
            if (_dictionaryDataAdapter == null || IsDataLoaded()) return;
            LoadDictionaryData();
        }

        public void LoadDictionary(IDictionaryDataAdapter dictionaryAdapter)
        {
            // Replacing the adapter does not reload when data is already present, because
            // LoadDictionary returns early on IsDataLoaded.
            _dictionaryDataAdapter = dictionaryAdapter;
            LoadDictionary();
        }

        public bool VersionHasDictionary(int versionId)
        {
            return HasDictionary(versionId, r => r.VersionId == versionId);
        }

        public bool BookHasDictionary(int versionId, int bookId)
        {
            return HasDictionary(versionId, r => r.VersionId == versionId && r.BookId == bookId);
        }

        public bool ChapterHasDictionary(int versionId, int bookId, int chapterNumber)
        {
            return HasDictionary(versionId, r => r.VersionId == versionId && r.BookId == bookId && r.ChapterNumber == chapterNumber);
        }

        public List<IDictionaryRecord> GetVerseDictionay(int versionId, int bookId, int chapterNumber, int verseNumber)
        {
            if (!IsDataLoaded())
            {
                return null;
            }

            var result = new List<IDictionaryRecord>();
            var versionDictionary = GetVersionDictionary(versionId);

            if (versionDictionary != null && versionDictionary.Count > 0)
            {
                foreach (var record in versionDictionary)
                {
                    if (record.VersionId == versionId && record.BookId == bookId && record.ChapterNumber == chapterNumber && record.VerseNumber == verseNumber)
                    {
                        result.Add(record);
                    }
                }
            }

            // No match yields null rather than an empty list, the same result as calling before
            // data is loaded.
            return result.Count > 0 ? result : null;
        }

        #endregion

        #region Private Members

        private void LoadDictionaryData()
        {
            var records = _dictionaryDataAdapter.GetDictionaryRecords();
            if (records != null && records.Count > 0)
            {
                var currentVersionId = -1;
                _versionsDictionary = new Dictionary<int, List<IDictionaryRecord>>();
                List<IDictionaryRecord> currentList = null;
                foreach (var record in records)
                {
                    // A new list starts whenever VersionId differs from the previous record's, so
                    // the adapter must return records grouped by version: for versions 1,1,2,1 the
                    // fourth record calls Add with key 1 again, which throws ArgumentException.
                    if (record.VersionId != currentVersionId)
                    {
                        currentVersionId = record.VersionId;
                        currentList = new List<IDictionaryRecord>();
                        _versionsDictionary.Add(currentVersionId, currentList);
                    }
                    currentList.Add(record);
                }
            }
        }

        private bool HasDictionary(int versionId, IsMatchingRecord isMatchingRecord)
        {
            // Checked before GetVersionDictionary because that method reads _versionsDictionary
            // without a null check.
            if (!IsDataLoaded())
            {
                return false;
            }

            var versionDictionary = GetVersionDictionary(versionId);

            if (versionDictionary != null && versionDictionary.Count > 0)
            {
                foreach (var record in versionDictionary)
                {
                    // Returns on the first match, so the whole list is scanned only when nothing
                    // matches.
                    if (isMatchingRecord(record))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private List<IDictionaryRecord> GetVersionDictionary(int versionId)
        {
            // An unknown version yields null, which both callers treat as having no entries.
            if (!_versionsDictionary.ContainsKey(versionId))
            {
                return null;
            }

            return _versionsDictionary[versionId];
        }

        private bool IsDataLoaded()
        {
            return _versionsDictionary != null && _versionsDictionary.Count > 0;
        }

        #endregion
    }
}
