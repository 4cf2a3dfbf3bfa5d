/*
 * Callback signatures for sending a text alert and for handing over found verses.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Delegates
{
    public delegate void AlertSubscriber(string message);
    public delegate void SearchResultProcessor(List<IVerse> searchResult);
}
