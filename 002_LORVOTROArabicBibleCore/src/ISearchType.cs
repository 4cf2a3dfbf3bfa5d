/*
 * Describes a search type by id, its type string and a display form.
 */
using System;

namespace LORVOTRO.ArabicBible.Core
{
    public interface ISearchType
    {
        int Id { get; }
        string Type { get;}
        string DisplayType { get;}
    }
}
