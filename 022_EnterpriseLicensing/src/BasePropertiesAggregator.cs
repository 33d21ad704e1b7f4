/*
 * Combines several IBasesProperties sources into one view that reports the newest consistent
 * source. Each property read goes through EnsureHaveActualData, which recomputes the cached fields
 * only when they are stale. The first recomputation also subscribes Update to every source's
 * Updated event. After that, each source event marks the cache stale and is re-raised to this
 * object's own subscribers with the same flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;

namespace Enterprise.Licensing
{
    public class BasePropertiesAggregator : IBasesProperties
    {
        #region Member Fields

        readonly IEnumerable<IBasesProperties> _aggregatedProperties;
        /// <summary>
        /// Starts as a one-shot lambda that subscribes to the sources and then replaces itself with
        /// GetAggregatedPropertiesList. Until a property is first read, no subscription exists and
        /// source events are not forwarded.
        /// </summary>
        Func<IEnumerable<IBasesProperties>> _getAggregatedProperties;

        bool _dataIsActual;
        bool _isConsistent;
        DateTime _issueDate;
        IEnumerable<string> _blackLists;

        #endregion

        #region Constructors

        public BasePropertiesAggregator(IEnumerable<IBasesProperties> aggregatedProperties)
        {
            _aggregatedProperties = aggregatedProperties.GetNotNull("aggregatedProperties");
            _getAggregatedProperties = () => 
            {
                _getAggregatedProperties = GetAggregatedPropertiesList;
                var result = _getAggregatedProperties();
                foreach (var item in result)
                    item.Updated += Update;

                return result;
            };
        }

        #endregion

        #region Factory Methods

        protected IEnumerable<IBasesProperties> GetAggregatedPropertiesList()
        {
            return _aggregatedProperties;
        }

        #endregion

        #region Public interface: IBasesProperties

        public bool IsConsistent
        {
            get
            {
                EnsureHaveActualData();
                return _isConsistent;
            }
        }

        public DateTime IssueDate
        {
            get
            {
                EnsureHaveActualData();
                return _issueDate;
            }
        }

        public IEnumerable<string> BlackLists
        {
            get
            {
                EnsureHaveActualData();
                return _blackLists;
            }
        }

        #endregion

        #region Public Events

        public event BasesPropertiesUpdatedHandler Updated = Actions.DoNothing;

        #endregion

        #region Event Handlers

        void Update(bool basesConsistencyIsGuaranteed)
        {
            _dataIsActual = false;
            Updated(basesConsistencyIsGuaranteed);
        }

        #endregion

        #region Helper Methods

        void RefreshData()
        {
            var aggregatedProperties = _getAggregatedProperties().Where(item => item.IsConsistent).ToArray();
            // With no consistent source, the aggregate reports inconsistent, the default DateTime
            // and an empty black list, so Last is never reached on an empty sequence.
            if (aggregatedProperties.Count() == 0)
            {
                _isConsistent = false;
                _issueDate = new DateTime();
                _blackLists = new string[] { };
                return;
            }

            // Inconsistent sources are dropped before their IssueDate or BlackLists are read.
            // Example: sources dated d1 and d2 with d1 < d2, plus one inconsistent source, yield
            // IssueDate d2 and the black lists of the d2 source. OrderBy is stable, so on equal
            // dates the later source in sequence order wins.
            var newestData = aggregatedProperties.Select(item => new KeyValuePair<IBasesProperties, DateTime>(item, item.IssueDate)).
                OrderBy(item => item.Value).Last();

            _isConsistent = true;
            _issueDate = newestData.Value;
            _blackLists = newestData.Key.BlackLists;
        }

        void EnsureHaveActualData()
        {
            if (_dataIsActual)
                return;

            RefreshData();
            _dataIsActual = true;
        }

        #endregion
    }
}
