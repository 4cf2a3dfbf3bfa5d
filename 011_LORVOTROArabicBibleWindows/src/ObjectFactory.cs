/*
 * Gives the Windows app one static place to get data sources, forms and controllers. The
 * data-source and configuration getters delegate to a LORVOTROObjectFactory that is built anew on
 * every call from two config files under the app's main path, so each such call reads those files
 * again. Form and controller getters construct a new instance each time and keep nothing.
 */
using System.IO;
using System.Xml.XPath;

using CYRITRA.Common.Helpers.Windows;

using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Patterns;

namespace LORVOTRO.ArabicBible.Windows {
	public class ObjectFactory {     
        #region Concrete
        /// <summary>
        /// Each one-line getter creates its own LORVOTROObjectFactory through GetObjectFactory; a
        /// caller that wants to reuse a source must keep the returned object.
        /// </summary>
        public static IBibleDataSource     GetBibleDataSource() { return ObjectFactory.GetObjectFactory().GetBibleDataSource();     }
        public static ICommentariesDataSource GetCommentariesDataSource() { return ObjectFactory.GetObjectFactory().GetCommentariesDataSource();     }
        public static IIntroductionsDataSource GetIntroDataSource() { return ObjectFactory.GetObjectFactory().GetIntroductionsDataSource(); }
        public static IDictionaryDataSource    GetBibleDictionary() { return ObjectFactory.GetObjectFactory().GetBibleDictionary();         }
        public static IBiblePromisesDataSource GetBiblePromisesDataSource() { return ObjectFactory.GetObjectFactory().GetBiblePromisesDataSource(); }
        public static IBibleSearcher       GetBibleSearcher() { return ObjectFactory.GetObjectFactory().GetBibleSearcher(); }
        
        public static CYRITRA.Common.Interfaces.IConfigurationAdapter GetConfigurationAdapter() { return ObjectFactory.GetObjectFactory().GetConfigurationAdapter();     }
                
        /// <summary>
        /// Controllers wrap the view passed in; nothing is cached, so repeated calls give separate
        /// controllers.
        /// </summary>
        public static IContainerController GetContainerController(IContainerView view) {
			return new ContainerController(view);
		}

        public static SearchSelectorControl GetSearchSelectorControl() {

            return new SearchSelectorControl();
        }

        public static ISearchSelectorController GetSearchSelectorController(ISearchSelectorView view) {
            return new SearchSelectorController(view);
        }

        /// <summary>
        /// XPathDocument reads the whole stream when it is constructed, so the navigator keeps
        /// working after the using block disposes the reader. A missing AppData.config makes the
        /// StreamReader throw.
        /// </summary>
        public static XPathNavigator GetConfigNavigator() {
            using (StreamReader reader = new StreamReader(Path.Combine(WinAppHelper.GetMainPath(), "Data/Config/AppData.config"))) {
                return new XPathDocument(reader).CreateNavigator();
            }
        }

        public static IObjectFactoryInfo GetOjectFactoryInfo() {
            // Passes the Unity factory config path, a fixed string argument and a fresh AppData
            // navigator, so every call reopens AppData.config.
            return new ObjectFactoryInfo(Path.Combine(WinAppHelper.GetMainPath(), "Data/Config/LORVOTROUnityFactory.config"), "Lv7bQ2xk", GetConfigNavigator());
        }

        

        #region Read Views
		public static FormRead GetReadForm() {
            return new FormRead();
        }

        /// <summary>
        /// The overloads that take arguments pass them to the form constructor; the plain ones use
        /// the parameterless constructor.
        /// </summary>
        public static FormRead GetReadForm(IReadViewArguments arguments) {
            return new FormRead(arguments);

        }
        
        public static IReadController GetReadController(IReadView view){
			return new ReadController(view);
		}
        #endregion

        #region Search Results Views
        public static FormSearchResult GetSearchResultForm(IBibleVersion version, IBookType bookType, string textToFind, ISearchType searchType) {
			return new FormSearchResult(version, bookType, textToFind, searchType);
		}

		public static ISearchResultController GetSearchResultController(ISearchResultView view){
			return new SearchResultController(view);
		}
        #endregion

        #region Introduction Views
        public static FormIntroduction GetIntroForm() { return new FormIntroduction(); }

        public static FormIntroduction GetIntroForm(IIntroViewArguments arguments) {
            return new FormIntroduction(arguments);
        }

        public static IIntroductionsController GetIntroController(IIntroductionsView view) { return new IntroductionsController(view); }
        #endregion

        #region Bible Dictionary Views
        public static FormKamous GetKamousForm() {return new FormKamous();}
        #endregion

        #region Study Views
        public static FormTSK GetTSKForm() { return new FormTSK(); }

        public static FormStudy GetStudyForm() { return new FormStudy(); }

        public static IKamousController GetKamousController(IKamousView view) { return new KamousController(view); }

        /// <summary>
        /// This overload maps an ITSKView to a TSKController, while the IStudyView overload below
        /// returns a StudyController.
        /// </summary>
        public static ITSKController GetStudyController(ITSKView view) { return new TSKController(view); }

        #endregion

        #region Promises
        public static FormPromises GetPromisesForm() { return new FormPromises(); }

        #endregion
        #endregion

        #region Updates
        public static FormUpdates GetUpdatesForm() { 
            // The updates form is set to left-to-right through the object initializer, after its
            // constructor has run.
            return new FormUpdates() { RightToLeft = System.Windows.Forms.RightToLeft.No}; 

        }
        
        #endregion

        #region Controllers
        public static IStudyController GetStudyController(IStudyView view) { return new StudyController(view); }

        public static IPromisesController GetPromisesController(IPromisesView view) { return new PromisesController(view); }     
        #endregion

        /// <summary>
        /// Called by every data-source and configuration getter above, so each of those calls
        /// builds a new factory.
        /// </summary>
        private static LORVOTROObjectFactory GetObjectFactory() {
            return new LORVOTROObjectFactory(ObjectFactory.GetOjectFactoryInfo());
		}
    }
}
