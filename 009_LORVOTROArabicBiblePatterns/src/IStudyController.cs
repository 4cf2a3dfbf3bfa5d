/*
 * Declares a lookup that turns a book name and a chapter number into a study file string.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
	public interface IStudyController
	{
		string GetStudyFile(string bookName, int chapter);
	}
}
