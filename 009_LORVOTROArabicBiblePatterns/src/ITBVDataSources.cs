/*
 * Bundles the Bible and introductions data sources that the selector controller's DataBind
 * receives.
 */
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
	public interface ITBVDataSources
	{
		IBibleDataSource BibleDataSource { get; set; }
		IIntroductionsDataSource IntroductionsDataSource { get; set; }
	}
}
