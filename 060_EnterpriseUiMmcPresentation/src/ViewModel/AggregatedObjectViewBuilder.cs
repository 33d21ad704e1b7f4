/*
 * Combines several view builders behind one. An instance is accepted if any builder accepts it.
 * Its view is built by the first accepting builder in enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows;

using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Ui.Mmc.Presentation.Presenters;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Aggregated presenter of entry objects.
    /// </summary>
    /// <typeparam name="T">Type of entry object that can be built and represented in UI.</typeparam>
    public sealed class AggregatedObjectViewBuilder<T> : IObjectViewBuilder<T>
    {
        /// <summary>
        /// Enumerated anew on every call, so a lazy sequence is re-evaluated each time.
        /// </summary>
        private readonly IEnumerable<IObjectViewBuilder<T>> _builders;

        public AggregatedObjectViewBuilder(IEnumerable<IObjectViewBuilder<T>> builders)
        {
            _builders = Guard.GetNotNull(builders, "builders");
        }

        public bool CanAccept(T instance)
        {
            return _builders.Where(builder => builder.CanAccept(instance)).Any();
        }

        public UIElement BuildViewFor(T instance)
        {
            if (!CanAccept(instance))
            {
                // Rejecting here gives a descriptive ArgumentException instead of the
                // InvalidOperationException that First would throw when no builder matches.
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "AggregatedObjectViewBuilder can't accept object {0}", instance));
            }
            return _builders.Where(builder => builder.CanAccept(instance)).First().BuildViewFor(instance);
        }
    }
}
