namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a record from the version table
    /// </summary>
    public class VersionRecord : IVersionRecord 
    {
        /// <summary>
        /// Version record. Displayable and Searchable default to true when built with the empty
        /// constructor.
        /// </summary>
        protected int _id = 0;
        protected int _languageId = 0;
        protected string _abbreviation = string.Empty;
        protected string _name = string.Empty;
        protected string _nativeName = string.Empty;
        protected bool _displayable=true;
        protected bool _searchable=true;

        /// <summary>
        /// Initializes an empty instance of BibleVersionRecord
        /// </summary>
        public VersionRecord() { }

        /// <summary>
        /// Initializes new instance of BibleVersionRecord
        /// </summary>
        /// <param name="id">Id of the record</param>
        /// <param name="name">Name of the bible version</param>
        /// <param name="nativeName">Native anme of the bible version</param>
        public VersionRecord(int id,
                            int languageId,
                            string abbreviation,
                            string name,
                            string nativeName,
                            bool displayable,
                            bool searchable)
        {
            // All values are stored as passed. The fields are protected so that BibleVersion can
            // fill them.
            _id = id;
            _languageId = languageId;
            _abbreviation = abbreviation;
            _name = name;
            _nativeName = nativeName;
            _displayable = displayable;
            _searchable = searchable;
        }

        /// <summary>
        /// Gets the version id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the version language id
        /// </summary>
        public int LanguageId
        {
            get { return _languageId; }
        }

        /// <summary>
        /// Gets the version's abbreviation
        /// </summary>
        public string Abbreviation
        {
            get { return _abbreviation; }
        }


        /// <summary>
        /// Gets the version's short name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }


        /// <summary>
        /// Gets the version's native name
        /// </summary>
        public string NativeName
        {
            get { return _nativeName; }
        }


        /// <summary>
        /// Gets a flag indicating if this version should be rendered for display
        /// </summary>
        public bool Displayable
        {
            // Tells callers whether to show this version in displays.
            get { return _displayable; }
        }


        /// <summary>
        /// Gets a flag indicating if this version should be searched
        /// </summary>
        public bool Searchable
        {
            // Tells callers whether to include this version in searches.
            get { return _searchable; }
        }
    }
}
