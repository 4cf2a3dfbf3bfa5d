namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents narrative author
    /// </summary>
    public class Author: IAuthor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Author" /> class.
        /// </summary>
        public Author()
        {
            // Holds the author id
            Id= 0;
            // Holds language id
            LanguageId= 0;
            // Holds parent id
            ParentId =0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Author" /> class.
        /// </summary>
        /// <param name="id">Holds the author id</param>
        /// <param name="firstName">Holds the first name</param>
        /// <param name="middleInitial">Holds the middle initials</param>
        /// <param name="lastName">Holds the last name</param>
        public Author(int id, string firstName, string middleInitial, string lastName, int languageId, int parentId)
        {
            // Stores the values exactly as passed; nothing here checks or trims them.
            Id = id;
            FirstName = firstName;
            MiddleInitial = middleInitial;
            LastName = lastName;
            LanguageId = languageId;
            ParentId = parentId;
        }

        /// <summary>
        /// Gets/Sets the author id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets/Sets the author first name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets/Sets the author middle initials
        /// </summary>
        public string MiddleInitial { get; set; }

        /// <summary>
        /// Gets/Sets the author last name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets/Sets the Language id
        /// </summary>
        public int LanguageId { get; set; }

        /// <summary>
        /// Gets/Sets the parent id
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Gets the author's full name
        /// </summary>
        public string FullName
        {
            get { return GetFullName(); }
        }

        /// <summary>
        /// Get string representaion of this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Retrieves the author's full name
        /// </summary>
        /// <returns></returns>
        private string GetFullName()
        {
            // FirstName is used as given, so a null or empty first name leaves a leading space
            // once other parts are added.
            string fullName = FirstName;
            // The initial is followed by a period. For example "John", "Q", "Smith" gives "John Q.
            // Smith".
            if (!string.IsNullOrWhiteSpace(MiddleInitial))
            {
                fullName = fullName + " " + MiddleInitial + ".";
            }

            // A blank or whitespace-only last name is left out, so "John" with no other parts
            // stays "John".
            if (!string.IsNullOrWhiteSpace(LastName))
            {
                fullName = fullName + " " + LastName;
            }
            return fullName;
        }
    }
}
