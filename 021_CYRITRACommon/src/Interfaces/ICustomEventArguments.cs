namespace CYRITRA.Common.Interfaces
{
    /// <summary>
    /// Event arguments looked up by key or by position.
    /// </summary>
    public interface ICustomEventArguments<TKey, TValue>
    {
        TValue this[TKey key] { get; }

        TValue this[int index] { get; }

        TValue GetArgument(TKey key);
    }
}
