/*
 * Contract for an introductions view. A controller listens to ViewLoaded, LanguageChanged and
 * AuthorChanged. It reads the factory info, status, selector, selected language and author, and
 * initial arguments from the view. It pushes languages, authors and the introduction back through
 * the Display methods.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Core;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IIntroductionsView 
    {
        event System.EventHandler ViewLoaded;
        event System.EventHandler LanguageChanged;
        event System.EventHandler AuthorChanged;    
        IObjectFactoryInfo ObjectFactoryInfo { get; }
        ViewStatus Status { get; set; }
        ITBVSelecterUserControlView TBVSelecter { get; }
        ILanguage SelectedLanguage { get; set; }
        void SetLanguageSpecificItems();
        void DisplayLanguages(List<ILanguage> languages);
        void DisplayAuthors(List<IAuthor> authors);
        void DisplayIntro();
        IAuthor SelectedAuthor { get; set; }
        IIntroViewArguments InitialArguments { get; set; }
    }
}
