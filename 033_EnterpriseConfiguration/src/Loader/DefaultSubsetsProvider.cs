/*
 * Serves default subsets from a list of prebuilt objects. A requested type is handled when some
 * listed object's runtime type is assignable to it. The first such object in list order is
 * returned by reference, so every caller gets that same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Patterns;

namespace Enterprise.Configuration.Loader
{
    public sealed class DefaultSubsetsProvider : HandlerBase<Type, object>, ISubsetsProvider
    {
        /// <summary>
        /// This list refuses null entries on insert, so Matches can safely call GetType on every
        /// item.
        /// </summary>
        private sealed class SubsetCollection : CollectionBase
        {
            protected override void OnInsert(int index, object value)
            {
                AdvancedGuard.CheckValuesNotNull(value);
                base.OnInsert(index, value);
            }
        }

        public DefaultSubsetsProvider()
        {
            DefaultSubsets = new SubsetCollection();
        }

        public DefaultSubsetsProvider(IEnumerable<object> defaultSubsets)
        {
            AdvancedGuard.CheckValuesNotNull(defaultSubsets);
            DefaultSubsets = new SubsetCollection();
            defaultSubsets.ForEach(item => DefaultSubsets.Add(item));
        }

        public IList DefaultSubsets { get; private set; }

        public override bool CanHandle(Type subsetType)
        {
            AdvancedGuard.CheckValuesNotNull(subsetType);
            return DefaultSubsets.Cast<object>().Any(item => Matches(item, subsetType));
        }

        protected override object GuardedHandle(Type subsetType)
        {
            // When two entries implement the same interface, the one added earlier wins; First
            // throws if none matches.
            return DefaultSubsets.Cast<object>().First(item => Matches(item, subsetType));
        }

        private static bool Matches(object subset, Type subsetInterfaceType)
        {
            return subsetInterfaceType.IsAssignableFrom(subset.GetType());
        }
    }
}
