using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Interfaces
{
    /// <summary>
    /// Reads the word explanations.
    /// </summary>
    public interface IDictionaryDataAdapter
    {
        List<IDictionaryRecord> GetDictionaryRecords();
    }
}
