/*
 * Chooses a TBVSelecter's controller: BooksWithIntroduction, and its alias TestamentBooks, get the
 * introduction-filtering controller, and every other list type gets the plain one.
 */
using LORVOTRO.ArabicBible.Patterns; 

namespace LORVOTRO.ArabicBible.Windows.UserControls
{
    public static class TBVSelecterFactory
    {
        public static ITBVSelecterController GetTBVSelectorController(ITBVSelecterUserControlView view, TBVSelecter.BibleBookListType bookListType)
        {
            if (bookListType == TBVSelecter.BibleBookListType.BooksWithIntroduction)
                return new TBVSelecterBooksWithIntroController(view);
            else
                return new TBVSelecterControlController(view); 
        }
    }
}
