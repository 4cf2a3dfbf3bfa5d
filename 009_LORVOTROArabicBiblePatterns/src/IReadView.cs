/*
 * Declares the reading screen, which also carries the notes-saved members from IStudyNotesView.
 * Events report loading and navigation to the left or right. Properties expose the status, the
 * testament/book/version selector, commentary author lists and display flags. Methods show
 * narrations and authors, enable the chapter navigators and show or save notes.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IReadView : IStudyNotesView
	{
		event EventHandler ViewLoaded;
		event EventHandler LeftNavigation;
		event EventHandler RightNavigation;

		ViewStatus Status { get;set; }
		IObjectFactoryInfo ObjectFactoryInfo{ get; }
		ITBVSelecterUserControlView TBVSelecter { get;}
		List<IAuthor> SelectedCommentaryAuthors { get;}
		List<IAuthor> AllCommentaryAuthors { get;}
		IReadViewArguments InitialArguments { get;set; }
		ILanguageDirection LanguageDirection { get; }
		bool ShowArabicOnly { get; }
		bool HideCommentaryLinks { get; }

		void SetLanguageSpecificItems();
		void ShowNarrations(List<IChapter> chapterList);
		/// <summary>
		/// Takes the full list of authors to display and a second list of authors to select.
		/// </summary>
		void DisplayCommentaryAuthors(List<IAuthor> authorsList, List<IAuthor> authorsToSelect);
		void EnableLeftChapterNavigation(bool enabled);
		void EnableRightChapterNavigation(bool enabled);

		void ShowStudyNotes(string fileName);
		void SaveStudyNotes();
	}

	/// <summary>
	/// Holds the versions, testament, book, chapter and verse that a caller can set as the starting
	/// arguments.
	/// </summary>
	public interface IReadViewArguments
	{
		List<int> VersionIds { get; set; }
		int TestamentId { get; set; }
		int BookId { get; set; }
		int ChapterNumber { get; set; }
		int VerseNumber { get; set; }
	}
}
