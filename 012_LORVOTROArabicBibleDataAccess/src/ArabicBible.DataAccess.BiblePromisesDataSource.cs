using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.DataAccess
{
  /// <summary>
  /// Represents a data source for a collection of Bible promises.
  /// </summary>
  public class BiblePromisesDataSource : IBiblePromisesDataSource
  {
    /// <summary>
    /// Holds a reference to the Bible promises table.
    /// </summary>
    protected List<IPromise> _biblePromises;

    /// <summary>
    /// Holds a reference to the promises verses table.
    /// </summary>
    protected List<IPromiseVerse> _promisesVerses;

    /// <summary>
    /// Holds a reference to the Bible promises data adapter.
    /// </summary>
    protected IBiblePromisesDataAdapter _promisesAdapter;

    /// <summary>
    /// Holds a reference to the Bible reference data source.
    /// </summary>
    protected IBibleDataSource _bibleDataSource;

    #region Constructors
    /// <summary>
    /// Creates a new empty Bible promises collection.
    /// </summary>
    public BiblePromisesDataSource()
    {
    }

    /// <summary>
    /// Creates a new <see cref="BiblePromisesDataSource"/> object with the
    /// provided Bible promises data adapter.
    /// </summary>
    /// <param name="promisesAdapter">
    /// The data adapter of the promises data source.
    /// </param>
    public BiblePromisesDataSource(IBiblePromisesDataAdapter promisesAdapter)
    {
      _promisesAdapter = promisesAdapter;
    }

    /// <summary>
    /// Creates a new <see cref="BiblePromisesDataSource"/> object with the
    /// provided Bible promises data adapter and Bible reference data source.
    /// </summary>
    /// <param name="promisesAdapter">
    /// The data adapter of the promises data source.
    /// </param>
    /// <param name="bibleDataSource">
    /// The Bible reference data. This data is used in lookups of the promise
    /// Bible book names and primises verses narration.
    /// </param>
    public BiblePromisesDataSource(
      IBiblePromisesDataAdapter promisesAdapter,
      IBibleDataSource bibleDataSource)
      : this(promisesAdapter)
    {
      _bibleDataSource = bibleDataSource;
    }
    #endregion

    /// <summary>
    /// Returns a reference to the underling Bible promises data adapter.
    /// </summary>
    public IBiblePromisesDataAdapter BiblePromisesDataAdapter
    {
      get
      {
        return _promisesAdapter;
      }

      set
      {
        _promisesAdapter = value;
      }
    }

    /// <summary>
    /// Returns a reference to a Bible promises primitives data source.
    /// </summary>
    public IBibleDataSource BibleDataSource
    {
      get
      {
        return _bibleDataSource;
      }

      set
      {
        _bibleDataSource = value;
      }
    }

    /// <summary>
    /// Loads the Bible promises data source with the underlying adapter.
    /// </summary>
    public void LoadDataSource()
    {
      // Loading is skipped silently unless both collaborators are set, leaving the lists null.
      if (_promisesAdapter == null || _bibleDataSource == null)
      {
        return;
      }

      // Data is fetched from the adapter only once; setting a new adapter later does not reload
      // while both lists are loaded.
      if (_biblePromises == null || _promisesVerses == null)
      {
        _biblePromises = _promisesAdapter.GetBiblePromises();
        _promisesVerses = _promisesAdapter.GetPromisesVerses();
      }
    }

    /// <summary>
    /// Returns a collection of Bible promises.
    /// </summary>
    /// <param name="versionId">
    /// The required Bible version id of the promises.
    /// </param>
    /// <returns>
    /// <see cref="List{IPromise}"/>
    /// </returns>
    public List<IPromise> GetBiblePromises(int versionId)
    {
      List<IPromise> result = new List<IPromise>();
      int languageId = GetLanguageIdFromVersionId(versionId);
      // GetBiblePromises and GetPromiseVersions read the loaded lists without a null check, so
      // LoadDataSource must have run with both the adapter and the Bible data source set, or this
      // loop throws.
      foreach (IPromise promise in _biblePromises)
      {
        if (languageId == promise.LanguageId)
        {
          // The shared promise objects are refilled in place, so each call replaces the verses
          // attached by any earlier call, and lists returned earlier see the change.
          promise.PromiseVerses.Clear();
          foreach (IPromiseVerse verse in _promisesVerses)
          {
            // Verses are matched on the promise's ParentId rather than its own id, so promises
            // with the same ParentId in different languages share one set of verses.
            if (verse.PromiseId == promise.ParentId)
            {
              promise.PromiseVerses.Add(verse);
            }
          }
          result.Add(promise);
        }
      }
      // An empty match yields null, not an empty list, and callers must check for it.
      return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Returns a collection of available Bible promises versions.
    /// </summary>
    /// <returns>
    /// <see cref="List{IBibleVersion}"/>
    /// </returns>
    public List<IBibleVersion> GetPromiseVersions()
    {
      List<IBibleVersion> result = new List<IBibleVersion>();
      // A promise whose LanguageId is 0 matches this starting value and is never looked up.
      int languageId = 0;
      foreach (IPromise promise in _biblePromises)
      {
        // This skips a language only when it repeats the previous promise, so versions are listed
        // once per language only if promises are grouped by language; with languages 1, 2, 1 the
        // versions of language 1 are added twice.
        if (languageId != promise.LanguageId)
        {
          languageId = promise.LanguageId;

          foreach (IBibleVersion version in _bibleDataSource.BibleVersionCollection)
          {
            if (version.Language.Id == languageId && ((IBibleVersion)version).Displayable)
            {
              result.Add(version);
            }
          }
        }
      }
      // No displayable version for any promise language gives null, not an empty list.
      return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Returns the book name of the given version, book id.
    /// </summary>
    /// <param name="versionId">
    /// The required Bible version id of the book name.
    /// </param>
    /// <param name="bookId">
    /// The required book id of the book name.
    /// </param>
    /// <returns>
    /// String
    /// </returns>
    public string GetBookName(int versionId, int bookId)
    {
      // Without a Bible data source the lookup gives an empty string rather than failing.
      if (_bibleDataSource == null) return string.Empty;
      return _bibleDataSource.GetBook(versionId, bookId).Name;
    }

    /// <summary>
    /// Returns the verse narration of the given version, book id, chapter and
    /// verse id.
    /// </summary>
    /// <param name="versionId">
    /// The required Bible version id.
    /// </param>
    /// <param name="bookId">
    /// The required book id.
    /// </param>
    /// <param name="chapter">
    /// The required chapter.
    /// </param>
    /// <param name="verse">
    /// The required verse.
    /// </param>
    /// <returns>
    /// String
    /// </returns>
    public string GetNarration(int versionId, int bookId, int chapter, int verse)
    {
      if (_bibleDataSource == null) return string.Empty;
      return _bibleDataSource.GetVerse(versionId, bookId, chapter, verse).Narration;
    }

    /// <summary>
    /// Returns the language id of the given version id.
    /// </summary>
    /// <param name="versionId">
    /// The required Bible version id.
    /// </param>
    /// <returns>
    /// Int
    /// </returns>
    public int GetLanguageIdFromVersionId(int versionId)
    {
      ILanguage language = _bibleDataSource.GetLanguageByVersionId(versionId);
      // An unknown version gives language 0, and GetBiblePromises then returns only promises with
      // LanguageId 0, or null if there are none.
      return language == null ? 0 : language.Id;
    }
  }
}
