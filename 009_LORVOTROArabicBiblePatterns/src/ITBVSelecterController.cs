/*
 * Declares binding the selector to its data sources, optionally with a default testament and
 * default version ids, plus an alert event for messages.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Delegates;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ITBVSelecterController
	{
		event AlertSubscriber MessageAlert;
		void DataBind(ITBVDataSources dataSources);
		void DataBind(ITBVDataSources dataSources, int defaultTestamentId, List<int> defaultVersionIds);
	}
}
