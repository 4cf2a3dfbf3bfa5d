/*
 * Declares the TSK screen: a load event, status, the testament/book/version selector and starting
 * arguments. It has calls to show a title and to show a chapter together with its ITSKReference
 * list.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ITSKView
	{
		event EventHandler ViewLoaded;

		ViewStatus Status { get; set; }
		IObjectFactoryInfo ObjectFactoryInfo { get; }
		ITBVSelecterUserControlView TBVSelecter { get; }
		ITSKViewArguments InitialArguments { get; set; }

		void ShowTitle();
		void ShowReferences(IChapter chapter, List<ITSKReference> tskReferences);
	}

	/// <summary>
	/// Holds the starting version, testament, book and chapter ids.
	/// </summary>
	public interface ITSKViewArguments
	{
		int VersionId { get; set; }
		int TestamentId { get; set; }
		int BookId { get; set; }
		int ChapterNumber { get; set; }
	}
}
