/*
 * Describes the testament, book and language an introductions view starts with.
 */
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IIntroViewArguments
    {
        int TestamentId { get; set; }
        int BookId { get; set; }
        ILanguage Language { get; set; }
    }    
}
