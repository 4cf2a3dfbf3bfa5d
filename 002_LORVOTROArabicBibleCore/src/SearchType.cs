using System;
namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents the different bible search types
    /// </summary>
    public class SearchType :ISearchType
    {
        /// <summary>
        /// Search option with an internal type key and a display label. ToString returns the label.
        /// </summary>
        protected int _id;
        protected string _type = string.Empty;
        protected string _displayType = string.Empty;

        /// <summary>
        /// Initializes a new instance of SearchType
        /// </summary>
        /// <param name="type"></param>
        /// <param name="displayType"></param>
        public SearchType(int id, string type, string displayType)
        {
            // Values are stored as passed and cannot be changed afterwards.
            _id = id;
            _type = type;
            _displayType = displayType;
        }


        /// <summary>
        /// Gets the search type's id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }


        /// <summary>
        /// Gets the search type
        /// </summary>
        public string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Gets the search type's display value
        /// </summary>
        public string DisplayType
        {
            get { return _displayType; }
        }

        /// <summary>
        /// Return the display type to the caller rather than the type itself when the object is requested 
        /// into as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _displayType;
        }
    }
}
