namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Provides information about the testament
    /// </summary>
    public class Testament : ITestament
    {
        #region Private Members

        /// <summary>
        /// Testament with its name and display name for one language. Values are fixed after
        /// construction.
        /// </summary>
        protected int _id = 0;
        protected int _languageId = 0;
        protected string _name = string.Empty;
        protected string _displayName = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of Testament class
        /// </summary>
        /// <param name="name">Name of the testament, i.e. old or new</param>
        public Testament(int id, int languageId, string name, string displayName)
        {
            // Stored as passed, with no check for null.
            _id = id;
            _languageId = languageId;
            _name = name;
            _displayName = displayName;
        }
        #endregion


        
        #region Properties

        /// <summary>
        /// Gets the testament id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }


        /// <summary>
        /// Gets the testament language id
        /// </summary>
        public int LanguageId
        {
            get { return _languageId; }
        }


        /// <summary>
        /// Gets the testament's name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }


        /// <summary>
        /// Gets the testament's display name in its language
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
        }




        #endregion

        

    }
}
