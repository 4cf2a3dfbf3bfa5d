/*
 * Lists only books that have an introduction. The controller keeps both the Bible and introduction
 * data sources and overrides GetBooks to filter the selected testament's books through
 * BookHasIntro. The constructor connects the view's four events to inherited handlers, and both
 * DataBind overloads end in InitializeView.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns; 

namespace LORVOTRO.ArabicBible.Windows.UserControls
{
    public class TBVSelecterBooksWithIntroController : TBVSelecterController
    {
        public TBVSelecterBooksWithIntroController(ITBVSelecterUserControlView view)
            : base()
        {
            this._view = view;
            this._view.TestamentChanged += this.OnTestamentChanged;
            this._view.BookChanged += this.OnBookChanged;
            this._view.VersionChanged += this.OnVersionChanged;
            this._view.ChapterChanged += this.OnChapterClicked;
        }


        public override void DataBind(ITBVDataSources dataSources)
        {
            this._bibleDataSource = dataSources.BibleDataSource;
            this._introDataSource = dataSources.IntroductionsDataSource;
            this.InitializeView();
        }

        /// <summary>
        /// Stores the defaults first, so they are in place before the other overload calls
        /// InitializeView.
        /// </summary>
        public override void DataBind(ITBVDataSources dataSources, int defaultTestamentId, List<int> defaultVersionIds)
        {
            this._defaultTestamentId = defaultTestamentId;
            this._defaultVersionIds = defaultVersionIds;
            DataBind(dataSources);
        }

        /// <summary>
        /// Keeps the data source's order; a testament with no introduced book yields an empty list.
        /// </summary>
        protected override List<IBook> GetBooks()
        {
            List<IBook> books = new List<IBook>();
            foreach (IBook book in this._bibleDataSource.GetBooks(1, this._view.SelectedTestamentId))
            {
                if (this._introDataSource.BookHasIntro(book.Id))
                {
                    books.Add(book);
                }
            }

            return books;

        }

    }
}
