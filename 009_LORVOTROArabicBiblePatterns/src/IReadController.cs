/*
 * Declares what a reading screen can ask its controller for: whether a book has an intro, chapter
 * audio, commentary data, configuration entries, and author and publisher records. It also has an
 * alert event for messages.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Delegates;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IReadController
	{
		event AlertSubscriber MessageAlert;

		bool BookHasIntro(int bookId);
		List<IChapterAudio> GetChapterAudio();
		int GetMaxVerseCount();
		XPathNavigator GetCommentaryDetails(int authorId);
		/// <summary>
		/// Gives back the verse range through two out parameters instead of a return value, so a
		/// caller must declare both variables first.
		/// </summary>
		void GetCommentaryVerseRange(IVerse verse, ICommentary commentary, out int startVerse, out int endVerse);
		List<ICommentary> GetCommentariesWithSummary();
		string GetConfigEntry(string group, string section, string key);
		string GetAudioFile(string language, int bookId, int chapter);
		IAuthor GetAuthor(int authorId);
		IPublisher GetPublisher(int publisherId);
	}
}
