/*
 * Always reports inconsistent and throws NotSupportedException from IssueDate and BlackLists.
 * BasePropertiesAggregator filters on IsConsistent before reading either, so it skips a stub
 * source.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Licensing
{
    public class BasePropertiesStub : IBasesProperties
    {
        #region Public interface: IBasesProperties

        public bool IsConsistent
        {
            get { return false; }
        }

        public DateTime IssueDate
        {
            get { throw new NotSupportedException(); }
        }

        public IEnumerable<string> BlackLists
        {
            get { throw new NotSupportedException(); }
        }

        #endregion

        #region Public Events

        public event BasesPropertiesUpdatedHandler Updated;

        #endregion
    }
}
