/*
 * Always reports consistent data with an empty black list.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Licensing
{
    /// <summary>
    /// Класс, который любую лицензию трактует, как валидную
    /// </summary>
    public class BasesPropertiesMock : IBasesProperties
    {
        #region IBasesProperties

        public bool IsConsistent
        {
            get { return true; }
        }

        public DateTime IssueDate
        {
            // Returns the current time on every read, so inside BasePropertiesAggregator this
            // source is the newest unless another one is dated later.
            get { return DateTime.Now; }
        }

        public IEnumerable<string> BlackLists
        {
            get
            {
                yield break;
            }
        }

        public event BasesPropertiesUpdatedHandler Updated;

        #endregion
    }
}
