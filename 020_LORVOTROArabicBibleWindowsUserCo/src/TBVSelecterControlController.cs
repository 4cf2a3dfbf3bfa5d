/*
 * Drives the selector over every book: unlike the introduction variant, it keeps only the Bible
 * data source and leaves GetBooks to the base class. The constructor subscribes to the view's four
 * events.
 */
using System.Collections.Generic;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns; 


namespace LORVOTRO.ArabicBible.Windows.UserControls
{
    public class TBVSelecterControlController : TBVSelecterController
    {
        public TBVSelecterControlController(ITBVSelecterUserControlView view)
            : base()
        {
            this._view = view;
            this._view.TestamentChanged += this.OnTestamentChanged;
            this._view.BookChanged += this.OnBookChanged;
            this._view.VersionChanged += this.OnVersionChanged;
            this._view.ChapterChanged += this.OnChapterClicked;
        }

        /// <summary>
        /// Ignores the introductions source carried in dataSources.
        /// </summary>
        public override void DataBind(ITBVDataSources dataSources)
        {
            this._bibleDataSource = dataSources.BibleDataSource;
            this.InitializeView();
        }

        /// <summary>
        /// Stores the defaults before the other overload runs InitializeView.
        /// </summary>
        public override void DataBind(ITBVDataSources dataSources, int defaultTestamentId, List<int> defaultVersionIds)
        {
            this._defaultTestamentId = defaultTestamentId;
            this._defaultVersionIds = defaultVersionIds;
            DataBind(dataSources); 
        } 

    }
}
