/*
 * Pairs the Bible and introductions data sources so they travel together, for instance into the
 * DataBind overloads of TBVSelecterController, which take ITBVDataSources.
 */
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class TBVDataSources : ITBVDataSources
    {
        protected IBibleDataSource _bibleDataSource;
        protected IIntroductionsDataSource _introDataSource;

        /// <summary>
        /// Stores both references as given; either can be replaced later through its setter.
        /// </summary>
        public TBVDataSources(IBibleDataSource bibleDataSource, IIntroductionsDataSource introDataSource)
        {
            _bibleDataSource = bibleDataSource;
            _introDataSource = introDataSource;
        }

        #region ITBVDataSources Implementation
        public IBibleDataSource BibleDataSource { get { return _bibleDataSource; } set { _bibleDataSource = value; } }
        public IIntroductionsDataSource IntroductionsDataSource { get { return _introDataSource; } set { _introDataSource = value; } }
        #endregion
    }
}
