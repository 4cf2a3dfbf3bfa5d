/*
 * Holds the starting letter number and word index for a Kamous view, as a plain holder behind
 * IKamousViewArguments.
 */
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class KamousViewArguments : IKamousViewArguments
    {
        protected int _letterNumber;
        protected int _wordIndex;

        #region IKamousViewArguments Implementation

        /// <summary>
        /// Leaves both values at 0 until they are set through the properties.
        /// </summary>
        public KamousViewArguments() { }
        public KamousViewArguments(int letterNumber, int wordIndex)
        {
            _letterNumber = letterNumber;
            _wordIndex = wordIndex;
        }

        public int LetterNumber { get { return _letterNumber; } set { _letterNumber = value; } }
        public int WordIndex { get { return _wordIndex; } set { _wordIndex = value; } }
        #endregion
    }    
}
