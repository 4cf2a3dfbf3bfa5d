/*
 * Builds the Bible data services by resolving each one by name from a Unity container and then
 * preparing it before handing it back. Every resolution goes through GetUnityObject, which reloads
 * the stored configuration file path into the shared singleton UnityFactory. Depending on the
 * service, preparation stores the encryption key on the adapter's file reader, loads data, or
 * wires in a freshly loaded Bible data source. The configuration path, XPath navigator and key
 * come from the constructor's IObjectFactoryInfo; the key can also be changed later through
 * EncryptionKey.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using CYRITRA.Common.Interfaces;
using System.Xml.XPath;
namespace LORVOTRO.ArabicBible
{
    public class LORVOTROObjectFactory : IABOMObjectFactory
    {
        protected string _unityConfigFileFullName = string.Empty;
        protected XPathNavigator _configNavigator;
        protected string _encryptionKey = string.Empty;
        /// <summary>
        /// Leaves the path and key empty and the navigator null, so GetConfigurationAdapter() hands
        /// a null navigator to the adapter.
        /// </summary>
        public LORVOTROObjectFactory()
        {
        }

        public LORVOTROObjectFactory(IObjectFactoryInfo objectFactory)
        {
            _unityConfigFileFullName = objectFactory.UnityConfigFilePath;
            _encryptionKey = objectFactory.EncryptionKey;
            _configNavigator = objectFactory.ConfigNavigator;
        }

        public string EncryptionKey { get => _encryptionKey; set => _encryptionKey = value;}

        public IBibleDataSource GetBibleDataSource()
        {
            // The cast assumes the resolved adapter implements IFileDataAdapter. The key is stored
            // on its encrypter before LoadData, so the load runs with this factory's key in place.
            IBibleDataSource dataSource = GetUnityObject<IBibleDataSource>("BibleData", "Bible_DataSource");
            ((IFileDataAdapter)dataSource.BibleDataAdapter).FileReader.Encrypter.EncryptionKey = _encryptionKey;
            dataSource.LoadData();
            return dataSource;
        }

        public IDictionaryDataSource GetBibleDictionary()
        {
            IDictionaryDataSource dataSource = GetUnityObject<IDictionaryDataSource>("BibleData", "Bible_FileDictionary");
            dataSource.LoadDictionary();
            return dataSource;
        }

        public IBiblePromisesDataSource GetBiblePromisesDataSource()
        {
            IBiblePromisesDataSource dataSource = GetUnityObject<IBiblePromisesDataSource>("BibleData", "Bible_FilePromises");
            // Each call builds and loads a new Bible data source, so asking for promises or
            // introductions costs a full Bible load every time.
            dataSource.BibleDataSource = GetBibleDataSource();
            dataSource.LoadDataSource();
            return dataSource;
        }

        public IKamousDataSource GetKamousDataSource(ILanguage language)
        {
            IKamousDataSource dataSource = GetUnityObject<IKamousDataSource>("BibleData", "Bible_Kamous");
            dataSource.LoadDataSource(language);
            return dataSource;
        }

        /// <summary>
        /// Returns the source without calling LoadDataSource, so the caller must load it.
        /// </summary>
        public IKamousDataSource GetKamousDataSource()
        {
            return GetUnityObject<IKamousDataSource>("BibleData", "Bible_Kamous");
        }

        public ITSKDataSource GetTSKDataSource()
        {
            return GetUnityObject<ITSKDataSource>("BibleData", "Bible_TSK");
        }

        public IBibleAudio GetBibleAudio(string basePath)
        {
            IBibleAudio audioDataSource = GetUnityObject<IBibleAudio>("BibleData", "Bible_Audio");
            audioDataSource.BasePath = basePath;
            return audioDataSource;
        }

        public IBibleAudio GetBibleAudio()
        {
            return GetUnityObject<IBibleAudio>("BibleData", "Bible_Audio");
        }

        public ICommentariesDataSource GetCommentariesDataSource()
        {
            // The key is stored on the commentaries adapter's file reader, but nothing is loaded
            // here.
            ICommentariesDataSource dataSource = GetUnityObject<ICommentariesDataSource>("BibleData", "Bible_CommentariesDataSource");
            ((IFileDataAdapter)dataSource.CommentariesDataAdapter).FileReader.Encrypter.EncryptionKey = _encryptionKey;
            return dataSource;
        }

        public IIntroductionsDataSource GetIntroductionsDataSource()
        {
            IIntroductionsDataSource dataSource = GetUnityObject<IIntroductionsDataSource>("BibleData", "Bible_IntroDataSource");
            dataSource.BibleDataSource = GetBibleDataSource();
            return dataSource;
        }

        public IBibleSearcher GetBibleSearcher()
        {
            return GetUnityObject<IBibleSearcher>("BibleData", "Bible_Searcher");
        }

        public IConfigurationAdapter GetConfigurationAdapter(XPathNavigator configNavigator)
        {
            IConfigurationAdapter config = GetUnityObject<IConfigurationAdapter>("Common", "Common_ConfigAdapter");
            config.ConfigNavigator = configNavigator;
            return config;
        }

        public IConfigurationAdapter GetConfigurationAdapter()
        {
            // Uses the navigator captured at construction.
            return GetConfigurationAdapter(_configNavigator);
        }

        /// <summary>
        /// Each call fetches the singleton and reloads the configuration path before resolving the
        /// named type from the named container.
        /// </summary>
        private LORVOTROObjectType GetUnityObject<LORVOTROObjectType>(string containerName, string typeName)
        {
            IUnityFactory factory = Singleton<UnityFactory>.Instance;
            factory.LoadUnityConfiguration(_unityConfigFileFullName);
            return factory.GetObject<LORVOTROObjectType>(containerName, typeName);
        }
    }
}
