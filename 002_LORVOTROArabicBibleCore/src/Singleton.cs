namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// One shared T per closed type, created lazily on first access to Instance.
    /// </summary>
    public sealed class Singleton<T> where T : new()
    {
        Singleton() { }
        public static T Instance { get { return Nested.instance; } }

        /// <summary>
        /// The nested class delays creating the instance until Instance is first read. The
        /// runtime's type initialisation makes that creation happen only once across threads.
        /// </summary>
        private class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested() { }

            internal static readonly T instance = new T();
        }
    }
}
