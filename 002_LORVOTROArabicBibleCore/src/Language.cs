namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Provides information about the bible language
    /// </summary>
    public class Language : ILanguage
    {
        /// <summary>
        /// Language with its display names and text direction.
        /// </summary>
        protected int _id;
        protected ILanguageDirection  _direction;
        protected string _name = string.Empty;
        protected string _nativeName = string.Empty;


        /// <summary>
        /// Initializes a new instance of BibleLanguage class
        /// </summary>
        /// <param name="name">language's name</param>
        /// <param name="nativeName">language's native name</param>
        /// <param name="direction">language's direction</param>
        public Language(int id, string name, string nativeName, ILanguageDirection direction)
        {
            // The direction object is shared by reference, not copied.
            _id = id;
            _name = name;
            _nativeName = nativeName;
            _direction = direction;
        }


        /// <summary>
        /// Gets the language id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the language's name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }


        /// <summary>
        /// Gets the language's native name, i.e. its name in its language 
        /// </summary>
        public string NativeName
        {
            get { return _nativeName; }
        }


        /// <summary>
        /// Gets the language's direction
        /// </summary>
        public ILanguageDirection Direction
        {
            get { return _direction; }
        }


        /// <summary>
        /// Provides the language's natvive name
        /// </summary>
        /// <returns>native name</returns>
        public override string ToString()
        {
            // The native name is what lists and drop-downs show.
            return _nativeName;
        }
    }
}
