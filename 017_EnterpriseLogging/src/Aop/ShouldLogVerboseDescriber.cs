/*
 * Decides per category whether verbose logging is on and caches each answer in a memoizer. Setting
 * Configuration puts in a new, empty memoizer, so later queries read the new settings. Delegates
 * from CreateIsVerboseLoggingEnabledForCategory read the field on each call and pick up the
 * change.
 */
using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.Logging;

namespace Enterprise.Logging.Aop
{
    [Concurrent]
    public class ShouldLogVerboseDescriber
    {
        private readonly Func<string, bool> _isVerboseLoggingEnabledForCategoryCachedDelegate;
        /// <summary>
        /// Not readonly because the Configuration setter replaces it to clear the cached answers.
        /// </summary>
        private ConcurrentMemoizer<string, bool> _verboseLoggingEnabledMemoizer = new ConcurrentMemoizer<string, bool>();

        private ILoggerSettings _configuration;

        public ShouldLogVerboseDescriber()
        {
            // Made once and reused, so each memoizer lookup passes the same delegate.
            _isVerboseLoggingEnabledForCategoryCachedDelegate = IsVerboseLoggingEnabledForCategory;
        }

        public ILoggerSettings Configuration
        {
            get
            {
                 return _configuration;
            }
            set
            {
                AdvancedGuard.CheckValuesNotNull(value);
                _configuration = value;
                // Any answers cached under the previous configuration are dropped with the old
                // memoizer.
                _verboseLoggingEnabledMemoizer = new ConcurrentMemoizer<string, bool>();
            }
        }

        public Func<bool> CreateIsVerboseLoggingEnabledForCategory(string categoryName)
        {
            // An empty category name is rejected when the delegate is built, not on each query.
            Guard.CheckNotEmpty(categoryName, "categoryName");
            return () => _verboseLoggingEnabledMemoizer.GetValue(categoryName, _isVerboseLoggingEnabledForCategoryCachedDelegate);
        }

        private bool IsVerboseLoggingEnabledForCategory(string categoryName)
        {
            // With no configuration set, every category counts as enabled; otherwise only names in
            // MaximumLoggingEnabledComponents do.
            return Configuration == null || Configuration.MaximumLoggingEnabledComponents.Contains(categoryName);
        }
    }
}
