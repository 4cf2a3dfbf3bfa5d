namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents information about book publisher
    /// </summary>
    public class Publisher : IPublisher
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Publisher() { }

        /// <summary>
        /// Initialize Publisher object with passed parameters
        /// </summary>
        /// <param name="id">publisher Id</param>
        /// <param name="name">publisher Name</param>
        /// <param name="copyrights">copyrights</param>
        public Publisher(int id, string name, string copyrights, string url)
        {
            // All properties stay settable, so a default-constructed publisher can be filled in
            // field by field.
            Id = id;
            Name = name;
            Copyrights = copyrights;
            URL = url;
        }

        /// <summary>
        /// Gets/Sets the publisher id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets/Sets the publisher name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets/Sets the publisher copyrights
        /// </summary>
        public string Copyrights { get; set; }

        /// <summary>
        /// Gets/Sets the publisher web reference link
        /// </summary>
        public string URL { get; set; }
    }
}
