/*
 * Contract for the object factory: an encryption key plus getters for Bible, commentary,
 * introduction, dictionary, promise, Kamous, audio and search services.
 */
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;
using System.Xml.XPath;

namespace LORVOTRO.ArabicBible
{
    public interface IABOMObjectFactory
    {
        string EncryptionKey { get; set;}

        IBibleDataSource GetBibleDataSource();

        ICommentariesDataSource GetCommentariesDataSource();

        IIntroductionsDataSource GetIntroductionsDataSource();

        IDictionaryDataSource GetBibleDictionary();

        IBiblePromisesDataSource GetBiblePromisesDataSource();

        IKamousDataSource GetKamousDataSource(ILanguage language);

        /// <summary>
        /// Implementations may return this source unloaded, unlike the overload that takes a
        /// language.
        /// </summary>
        IKamousDataSource GetKamousDataSource();

        IBibleAudio GetBibleAudio(string basePath);

        IBibleSearcher GetBibleSearcher();
    }
}
