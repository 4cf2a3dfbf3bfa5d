namespace LORVOTRO.ArabicBible.Core
{
    public interface IPublisher
    {
        int Id { get; set; }
        string Name { get; set; }
        string Copyrights { get; set; }
        string URL { get; set; }
    }
}
