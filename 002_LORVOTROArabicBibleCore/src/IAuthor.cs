namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines Author object contract
    /// </summary>
    public interface IAuthor
    {
        int Id { get; }

        string FullName { get; }
    }
}
