/*
 * Holds one letter of a language: the language, a number and the character, all read-only after
 * construction.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public class Letter : ILetter
    {
        protected ILanguage _language = null;
        protected int _number = 0;
        protected char _text;


        /// <summary>
        /// Leaves the language null, the number 0 and the character '\0'.
        /// </summary>
        public Letter()
        {
        }

        public Letter(ILanguage language, int number, char text)
        {
            _language = language;
            _number = number;
            _text = text;
        }

        public ILanguage Language
        {
            get { return _language; }
        }

        public int Number
        {
            get { return _number; }
        }

        public char Text
        {
            get { return _text; }
        }
    }
}
