/*
 * Lists the two kinds of application the program can run as: web or Windows.
 */
namespace LORVOTRO.ArabicBible.Patterns
{
    public enum ApplicationType
    {
        Web,
        Windows
    }
}
