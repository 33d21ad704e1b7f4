/*
 * Composite handler. It can handle an item when any wrapped handler can, and it hands the item to
 * the first handler, in sequence order, that accepts it. The sequence is stored as given, not
 * copied, so it is enumerated again on every call and later changes to it show through.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Patterns
{
	public class FirstHandlingAggregatingHandler<TItem, TResult> : HandlerBase<TItem, TResult>
	{
		private readonly IEnumerable<IHandler<TItem, TResult>> _aggregatedHandlers;

		public FirstHandlingAggregatingHandler(IEnumerable<IHandler<TItem, TResult>> aggregatedHandlers)
		{
			CheckListConstraints(aggregatedHandlers);

			_aggregatedHandlers = aggregatedHandlers;
		}

		public FirstHandlingAggregatingHandler(params IHandler<TItem, TResult>[] aggregatedHandlers)
			: this((IEnumerable<IHandler<TItem, TResult>>)aggregatedHandlers)
		{
		}

		public override bool CanHandle(TItem item)
		{
			return _aggregatedHandlers.Any(handler => handler.CanHandle(item));
		}

		protected override TResult GuardedHandle(TItem item)
		{
			// Predicates run again here after the base CanHandle check, so each runs at least
			// twice per call. First finds a match as long as the predicates give the same answer
			// both times.
			var handler = _aggregatedHandlers.First(h => h.CanHandle(item));
			var result = handler.Handle(item);
			return result;
		}

		private static void CheckListConstraints(IEnumerable<IHandler<TItem, TResult>> aggregatedHandlers)
		{
			AdvancedGuard.CheckValuesNotNull(new {aggregatedHandlers});
			// Null elements are rejected at construction, so CanHandle and GuardedHandle never
			// call through a null handler.
			Guard.CheckTrue(
				!aggregatedHandlers.Any(item => item == null),
				() => new ArgumentException("aggregatedHandlers contains at least one null element", "aggregatedHandlers"));
		}
	}
}
