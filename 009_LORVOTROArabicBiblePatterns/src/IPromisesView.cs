/*
 * Declares what a promises screen offers to the code that drives it: events for loading and
 * version changes, a status flag and starting arguments. It also has calls that list promises and
 * versions, select one of each by id, and show verses.
 */
using System;
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IPromisesView
	{
		event EventHandler ViewLoaded;
		event EventHandler VersionChanged;

		IObjectFactoryInfo ObjectFactoryInfo { get; }
		ViewStatus Status { get;set; }
		IPromisesViewArguments InitialArguments { get; set; }

		List<IPromise> GetSelectedPromises();
		void ShowPromises(List<IPromise> promises);
		void ShowPromiseVersions(List<IBibleVersion> versions);
		void SelectVersion(int versionId);
		void SelectPromise(int promiseId);
		void ShowVerses();

		void SetLanguageSpecificItems();
	}

	/// <summary>
	/// Holds a version id and a list of promise ids, which the view exposes through
	/// InitialArguments.
	/// </summary>
	public interface IPromisesViewArguments
	{
		int VersionId { get; set; }
		List<int> PromiseIds { get; set; }
	}
}
