/*
 * Describes one letter of a language by its number and character.
 */
namespace LORVOTRO.ArabicBible.Core
{
    public interface ILetter
    {
        ILanguage Language { get; }
        int Number { get; }
        char Text { get; }
    }
}
