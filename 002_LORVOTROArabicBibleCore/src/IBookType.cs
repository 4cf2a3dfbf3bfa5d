using System;
using System.Xml.XPath;
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Core
{
    /// <summary>
    /// Defines the different book types
    /// </summary>
    public interface IBookType 
    {
        /// <summary>
        /// Gets the book type's id
        /// </summary>
        int Id { get; }


        /// <summary>
        /// Gets the book type name
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Gets the book type display name in its language
        /// </summary>
        string DisplayType { get; }

        /// <summary>
        /// Gets the collection of book ids
        /// </summary>
        List<int> BookIds { get; }

    }
}
