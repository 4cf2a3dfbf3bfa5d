/*
 * Describes a testament within a language, with a name and a display name.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public interface ITestament
    {
        int Id { get; }
        int LanguageId { get; }
        string Name { get; }
        string DisplayName { get; }
    }
}
