/*
 * Fans one notification out to a fixed array of notifiers, in array order. Null arrays and null
 * elements are rejected at construction.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class NotifierAggregator : INotifier
	{
		private readonly INotifier[] _notifiers;

		public NotifierAggregator(params INotifier[] notifiers)
		{
			_notifiers = Guard.GetNotNull(notifiers, "notifiers");
			Array.ForEach(notifiers, notifier => Guard.CheckNotNull(notifier, "notifier"));
		}

		#region INotifier Members

		public void Notify(IEntityValueProvider valueProvider)
		{
			Guard.CheckNotNull(valueProvider, "valueProvider");

			// Array.ForEach stops at the first exception, so the later notifiers do not run.
			Array.ForEach(_notifiers, notifier => notifier.Notify(valueProvider));
		}

		#endregion
	}
}
