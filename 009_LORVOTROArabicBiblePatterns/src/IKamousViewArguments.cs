/*
 * Starting letter number and word index for a Kamous view.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IKamousViewArguments
    {
        int LetterNumber { get; set; }
        int WordIndex { get; set; }
    }    
}
