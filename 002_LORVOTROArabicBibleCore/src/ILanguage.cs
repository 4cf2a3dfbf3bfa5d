namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines the Language object contract
    /// </summary>
    public interface ILanguage
    {

        /// <summary>
        /// Gets the language id
        /// </summary>
        int Id { get; }
        /// <summary>
        /// Gets the bible language's name
        /// </summary>
        string Name { get; }


        /// <summary>
        /// Gets the bible language's native name [name in arabic]
        /// </summary>
        string NativeName { get; }

        /// <summary>
        /// Gets the language direction
        /// </summary>
        ILanguageDirection Direction { get; }
       
    }
}
