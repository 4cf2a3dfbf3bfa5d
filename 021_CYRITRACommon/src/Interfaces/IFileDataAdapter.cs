namespace CYRITRA.Common.Interfaces
{
    /// <summary>
    /// A data adapter that reads its records from files.
    /// </summary>
    public interface IFileDataAdapter
    {
        IFileReader FileReader { get; set; }
    }
}
