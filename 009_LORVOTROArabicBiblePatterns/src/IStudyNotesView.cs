/*
 * Extended by both the reading and study views: a notes-saved event plus a handler with the
 * standard event signature.
 */
using System;
namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IStudyNotesView
	{
		event EventHandler StudyNotesSaved;
		void OnStudyNotesSaved(Object sender, EventArgs e);
	}
}
