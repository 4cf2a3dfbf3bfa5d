using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Themed group of verses that can sit under a parent group through ParentId.
    /// </summary>
    public class Promise : IPromise
    {
    /// <summary>
    /// Constructs a new instance of the Promise
    /// </summary>
    public Promise()
    {

    }

    /// <summary>
    /// Constructs a new instance of the Promise
    /// </summary>
    /// <param name="id"></param>
    /// <param name="title"></param>
    /// <param name="parentId"></param>
    /// <param name="languageId"></param>
    public Promise(int id, string title, int parentId, int languageId)
      :this(id, title, parentId, languageId, new List<IPromiseVerse>())
    {
    }


    /// <summary>
    /// Constructs a new instance of the Promise
    /// </summary>
    public Promise(int id, string title, int parentId, int languageId, List<IPromiseVerse> promiseVerses)
    {
      // The shorter constructor passes a new empty list, so PromiseVerses is not null there. The
      // parameterless constructor leaves it null.
      Id = id;
      Title = title;
      ParentId = parentId;
      LanguageId = languageId;
      PromiseVerses = promiseVerses;
    }

    /// <summary>
    /// Gets the promise's id
    /// </summary>
    public int Id { get; private set; }

    /// <summary>
    /// Gets the promise's title
    /// </summary>
    public string Title { get; private set; }

    /// <summary>
    /// Gets the promise's parent id in case it's a sub-promise
    /// </summary>
    public int ParentId { get; private set; }

    /// <summary>
    /// Gets the promise's language id
    /// </summary>
    public int LanguageId { get; private set; }

        /// <summary>
        /// Gets the set of verses that belong to the promise
        /// </summary>
        public List<IPromiseVerse> PromiseVerses { get; private set; }

    /// <summary>
    /// Gets the promise's title
    /// </summary>
    /// <returns>Promise's title </returns>
    public override string ToString()
    {
      // The title is shown in lists.
      return this.Title;
    } 
  }
}
