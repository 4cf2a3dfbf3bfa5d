/*
 * Declares the testament/book/version/chapter selector embedded in the reading, study and TSK
 * screens. It raises an event for each of its four choices. It exposes the selected testament,
 * book, chapter and versions, along with display settings. It receives its lists through
 * ShowBooks, ShowVersions and ShowChapters, and it is bound through DataBind.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ITBVSelecterUserControlView
	{
		event EventHandler TestamentChanged;
		event EventHandler BookChanged;
		event EventHandler VersionChanged;
		event EventHandler ChapterChanged;

		ViewStatus Status { get;set; }
		/// <summary>
		/// Write-only, like IntroductionDataSource: a caller can hand data sources in but cannot
		/// read them back.
		/// </summary>
		IBibleDataSource BibleDataSource { set; }
		IIntroductionsDataSource IntroductionDataSource { set; }
		int SelectedTestamentId { get;set; }
		int SelectedBookId { get;set; }
		IBook SelectedBook { get; }
		/// <summary>
		/// Read-only here; a caller changes the chapter through SelectChapter instead.
		/// </summary>
		int SelectedChapter { get; }
		List<IBibleVersion> SelectedVersions { get; }
		void SelectChapter(int chapterNumber);

		string SelectedChapterBackColor { get; set; }
		float ChapterFontSize { get; set;}
		bool MultipleVersionsCheckedEnabled { get; set;}
		bool DisplayChapterNumbers { get; set; }
		bool DisplayVersions { get; set; }

		void ShowBooks(List<IBook> booksList);
		void ShowVersions(List<IBibleVersion> versionsList);
		/// <summary>
		/// Takes a chapter count rather than a chapter list.
		/// </summary>
		void ShowChapters(int chapterCount);
		void ClearCheckedVersions();
		void CheckVersion(int versionId);
		/// <summary>
		/// Takes an index, unlike CheckVersion, which takes a version id.
		/// </summary>
		void CheckVersionIndex(int index);
		void SelectVersionIndex(int index);
        void SetLanguageSpecificItems(ILanguageDirection direction);
		void DataBind();
		/// <summary>
		/// This overload also takes a default testament id and default version ids, matching the
		/// controller's second DataBind.
		/// </summary>
		void DataBind(int defaultGestamentId, List<int> defaultVersionIds);
	}
}
