/*
 * Holds one book type as read-only values set once by the constructor: an id, a type name, a
 * display name and the ids of the books of that type. Book.IsOfBookType matches against Id, and
 * ToString returns the display name.
 */
using System.Collections.Generic;
using System.Xml.XPath;

namespace LORVOTRO.ArabicBible.Core
{
    public class BookType : IBookType 
    {
        #region Members
        protected int _id;
        protected List<int> _bookIds;
        protected string _type = string.Empty;
        protected string _displayType = string.Empty;
        #endregion

        #region Constructors
        public BookType(int id, string type, string displayType, List<int> bookIds)
        {
            _id = id;
            _type = type;
            _displayType = displayType;
            // Stores the caller's list reference, so later changes to that list show through
            // BookIds.
            _bookIds = bookIds;
        }
        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
        }

        public string Type
        {
            get { return _type; }
        }

        public string DisplayType
        {
            get { return _displayType; }
        }

        public List<int> BookIds
        {
            get { return _bookIds; }
        }

        #endregion

        #region Overrides
        public override string ToString()
        {
            return _displayType;
        }
        #endregion
    }
}
