/*
 * Describes a text version in a language, with abbreviation, name, native name and flags for
 * whether it can be displayed and searched.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public interface IVersionRecord
    {
        int Id { get; }
        int LanguageId { get; }
        string Abbreviation { get; }
        string Name { get; }
        string NativeName { get; }
        bool Displayable { get; }
        bool Searchable { get; }
    }
}
