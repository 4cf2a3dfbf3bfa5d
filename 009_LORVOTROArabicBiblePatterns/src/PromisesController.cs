/*
 * Drives a promises view. On load it lists the promise versions and shows the promises of either
 * the start-up version or a default. It then selects the requested promises and shows their
 * verses. When the version changes, the promises that were selected are remembered and selected
 * again by their ParentId in the new version's list.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using CYRITRA.Common;
using LORVOTRO.ArabicBible.Interfaces;
using LORVOTRO.ArabicBible.Core;


namespace LORVOTRO.ArabicBible.Patterns
{
    public class PromisesController : IPromisesController
    {
        protected IBiblePromisesDataSource _promisesDataSource;
        protected IPromisesView _view;


        public PromisesController(IPromisesView view)
        {
            _view = view;
            _view.ViewLoaded += new EventHandler(OnViewLoaded);
            _view.VersionChanged += new EventHandler(OnVersionChanged);

            LORVOTROObjectFactory objFactory;
            if (_view.ObjectFactoryInfo != null)
            {
                objFactory = new LORVOTROObjectFactory(_view.ObjectFactoryInfo);
            }
            else
            {
                objFactory = new LORVOTROObjectFactory();
            }
            // Unlike the introductions and read controllers, the data source is created in the
            // constructor, so PromisesDataSource is available before the view loads.
            _promisesDataSource = objFactory.GetBiblePromisesDataSource();
        }


        public IBiblePromisesDataSource PromisesDataSource
        {
            get
            {
                return _promisesDataSource;
            }
        }


        protected void OnVersionChanged(object sender, EventArgs e)
        {
            // Captured before ShowPromises replaces the list, because reloading would lose the
            // current selection.
            List<IPromise> previosSelectedPromises = _view.GetSelectedPromises();

            CustomEventArguments<string, int> arguments = (e as CustomEventArguments<string, int>);
            _view.SetLanguageSpecificItems();
            // The new version id comes from the event's "versionId" argument.
            _view.ShowPromises(_promisesDataSource.GetBiblePromises(arguments["versionId"]));

            foreach (IPromise promise in previosSelectedPromises)
            {
                _view.SelectPromise(promise.ParentId);
            }

            _view.ShowVerses();
        }


        protected void OnViewLoaded(object sender, EventArgs e)
        {
            _view.Status = ViewStatus.Busy;

            _view.ShowPromiseVersions(_promisesDataSource.GetPromiseVersions());

            // Promises are shown before the version and promises are selected, so the selections
            // have entries to apply to.
            if (_view.InitialArguments != null)
            {
                _view.ShowPromises(_promisesDataSource.GetBiblePromises(_view.InitialArguments.VersionId));
                _view.SelectVersion(_view.InitialArguments.VersionId);

                foreach (int index in _view.InitialArguments.PromiseIds)
                {
                    _view.SelectPromise(index);
                }
            }
            else
            {
                // Hardcoded default initial values:
                _view.ShowPromises(_promisesDataSource.GetBiblePromises(1));
                _view.SelectVersion(1);
                _view.SelectPromise(1);
            }

            _view.SetLanguageSpecificItems();
            _view.ShowVerses();

            _view.Status = ViewStatus.Ready;
        }
    }
}
