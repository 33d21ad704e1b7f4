/*
 * Turns two delegates into a HandlerBase. One decides whether an item is accepted, and the other
 * produces the result. HandlerBase.Handle calls the second only after the first has accepted the
 * item. The single-delegate constructor uses Functions.GetTrue as the predicate.
 */
using System;

namespace Enterprise.Common.Patterns
{
	public sealed class DelegatingHandler<TItem, TResult> : HandlerBase<TItem, TResult>
	{
		private readonly Func<TItem, bool> _canHandle;
		private readonly Func<TItem, TResult> _handle;

		public DelegatingHandler (Func<TItem, bool> canHandle, Func<TItem, TResult> handle)
		{
            AdvancedGuard.CheckValuesNotNull(new { canHandle, handle });

			_canHandle = canHandle;
			_handle = handle;
		}

		public DelegatingHandler (Func<TItem, TResult> handle)
            : this(Functions.GetTrue, handle)
		{
		}

		public override bool CanHandle (TItem item)
		{
			return _canHandle(item);
		}

		protected override TResult GuardedHandle (TItem item)
		{
			return _handle(item);
		}
	}
}
