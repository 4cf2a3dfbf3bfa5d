/*
 * Holds a version id and the list of promise ids that a promises view starts with.
 */
using System.Collections.Generic;

namespace LORVOTRO.ArabicBible.Patterns
{
    public class PromisesViewArguments : IPromisesViewArguments
    {
        protected int _versionId;
        protected List<int> _promiseIds;

        /// <summary>
        /// Leaves the id list null and the version id at 0.
        /// </summary>
        public PromisesViewArguments() { }
        public PromisesViewArguments(List<int> promiseIds, int versionId)
        {
            // Keeps the caller's list itself, so later changes to it show here.
            _promiseIds = promiseIds;
            _versionId = versionId;
        }

        public int VersionId { get { return _versionId; } set { _versionId = value; } }
        public List<int> PromiseIds { get { return _promiseIds; } set { _promiseIds = value; } }
    }
}
