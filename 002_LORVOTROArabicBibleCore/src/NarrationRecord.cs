using System.Xml.Serialization;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Represents a narration record
    /// </summary>
    [XmlRoot(ElementName = "Author", IsNullable = false)]
    public class NarrationRecord : INarrationRecord 
    {
        /// <summary>
        /// Fields have public setters and a parameterless constructor exists so that XmlSerializer
        /// can build this type. The root element is named "Author", not after the class.
        /// </summary>
        protected int _versionId;
        protected int _bookId;
        protected int _chapter;
        protected int _verse;
        protected string _title = string.Empty;
        protected string _narration = string.Empty;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor.
        /// </summary>
        public NarrationRecord() { }

        /// <summary>
        /// Initializes a new instance of NarrationRecord object
        /// </summary>
        /// <param name="versionId"></param>
        /// <param name="bookId"></param>
        /// <param name="verse"></param>
        /// <param name="title"></param>
        /// <param name="narration"></param>
        public NarrationRecord(int versionId,
                    int bookId,
                    int chapter,
                    int verse,
                    string title,
                    string narration)
        {
            // Title and narration are stored as passed. The empty-string defaults apply only to
            // the parameterless constructor.
            _versionId = versionId;
            _bookId = bookId;
            _chapter = chapter;
            _verse = verse;
            _title = title;
            _narration = narration;
        }

        /// <summary>
        /// Gets or sets the bible version id
        /// </summary>
        public int VersionId
        {
            get { return _versionId; }
            set { _versionId = value; }
        }
        /// <summary>
        /// Gets or sets the book id
        /// </summary>
        public int BookId
        {
            get { return _bookId; }
            set { _bookId = value; }
        }

        /// <summary>
        /// Gets or sets tha chapter number in the book
        /// </summary>
        public int Chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Gets or sets the verse number
        /// </summary>
        public int Verse
        {
            get { return _verse; }
            set { _verse = value; }
        }

        /// <summary>
        /// Gets or sets the narration
        /// </summary>
        public string Narration
        {
            get { return _narration; }
            set { _narration = value; }
        }
    }

}
