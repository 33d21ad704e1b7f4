/*
 * Raises the updated event for one subset type by giving the raiser a selector that matches only
 * that same Type object, by reference.
 */
namespace Enterprise.Configuration.UpdateNotifications
{
    using System;

    using Enterprise.Common;

    public static class SubsetUpdatedEventRaiserExtensions
    {
        public static void RaiseSubsetUpdatedEvent(this ISubsetUpdatedEventRaiser subsetUpdatedEventRaiser, Type subsetType)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetUpdatedEventRaiser, subsetType });

            subsetUpdatedEventRaiser.RaiseSubsetUpdatedEvent(subset => ReferenceEquals(subsetType, subset));
        }
    }
}
