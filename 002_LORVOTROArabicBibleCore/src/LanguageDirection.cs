namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a language's direction
    /// </summary>
    public class LanguageDirection : ILanguageDirection
    {
        /// <summary>
        /// The two fields are always set together, so the flag and the HTML value agree.
        /// </summary>
        protected bool _rightToLeft=false;
        protected string _htmlDir = "ltr";


        /// <summary>
        /// Initializes a new instance of LanguageDirection
        /// </summary>
        /// <param name="rightToLeft">Right To Left flag</param>
        public LanguageDirection(bool rightToLeft)
        {
            _rightToLeft = rightToLeft;
            // true gives "rtl" and false gives "ltr".
            _htmlDir = _rightToLeft ? "rtl": "ltr";

        }

        /// <summary>
        /// Initializes a new instance of LanguageDirection
        /// </summary>
        /// <param name="htmlDir">ltr or rtl</param>
        public LanguageDirection(string htmlDir)
        {
            _htmlDir = htmlDir;
            // The comparison is exact and case-sensitive. Any value other than "rtl" gives
            // RightToLeft false, but the text is kept as passed.
            _rightToLeft = _htmlDir == "rtl" ? true: false;

        }


        /// <summary>
        /// Gets the Language direction
        /// </summary>
        public bool RightToLeft
        {
            get { return _rightToLeft; }
        }


        /// <summary>
        /// Gets the HTML Directionality Property [rtl or ltr]
        /// </summary>
        public string HTMLDirection
        {
            get { return _htmlDir; }
        }


        /// <summary>
        /// Overrides the base object string method providing the desired implementation
        /// </summary>
        /// <returns>return a string value representing this object</returns>
        public override string ToString()
        {
            return HTMLDirection;
        }
    }
}
