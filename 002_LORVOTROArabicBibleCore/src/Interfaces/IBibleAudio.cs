using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Finds the audio files of a chapter.
    /// </summary>
    public interface IBibleAudio
    {
        string BasePath { get; set; }

        IChapterAudio GetAudio(string language, int bookId, int chapter);
    }
}
