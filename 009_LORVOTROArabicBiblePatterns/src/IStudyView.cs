/*
 * Declares the study screen. It inherits the notes-saved members and adds a load event, status,
 * the testament/book/version selector and starting arguments. It can show notes for a file name
 * and save notes.
 */
using System;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IStudyView : IStudyNotesView
	{
		event EventHandler ViewLoaded;

		ViewStatus Status { get;set; }
		IObjectFactoryInfo ObjectFactoryInfo{ get; }
		ITBVSelecterUserControlView TBVSelecter { get;}
		IStudyViewArguments InitialArguments { get;set; }

		void ShowStudyNotes(string fileName);
		void SaveStudyNotes();
	}

	/// <summary>
	/// Holds the starting testament, book and chapter ids.
	/// </summary>
	public interface IStudyViewArguments 
	{
		int TestamentId { get; set; }
		int BookId { get; set; }
		int Chapter { get; set; }
	}
}
