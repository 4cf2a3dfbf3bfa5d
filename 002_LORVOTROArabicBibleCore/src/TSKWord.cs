using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
  /// <summary>
  /// Represents a Treasurey Of Scriptures Word
  /// </summary>
  public class TSKWord:ITSKWord
  {
    /// <summary>
    /// Initializes a new instance of TSKWord with the passed parameters
    /// </summary>
    /// <param name="versionWordText">Version word's text</param>
    /// <param name="bcvReferences">Word->BCV Reference list</param>
    public TSKWord(IDictionary<int,string> versionWordText,List<IBCVReference> bcvReferences)
    {
      // VersionWordText is keyed by version id. For example, entry 3 holds this word as it appears
      // in version 3.
      VersionWordText = versionWordText;
      BCVReferences = bcvReferences;
    }

    /// <summary>
    /// Gets the word's text across Bible Versions
    /// Key:Version Id, Value:Word's text for the specified versiom id
    /// </summary>
    public IDictionary<int , string> VersionWordText { get; private set; }
    
    /// <summary>
    /// Gets the BCV references for the word
    /// </summary>
    public List<IBCVReference> BCVReferences { get; private set; }

    /// <summary>
    /// True if there are BCV references available
    /// </summary>
    /// <returns></returns>
    public bool HasReferences()
    {
      // Null and empty reference lists are both treated as "no references".
      return BCVReferences != null && BCVReferences.Count > 0;
    }
  }
}
