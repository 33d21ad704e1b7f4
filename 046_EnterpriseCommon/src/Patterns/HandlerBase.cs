/*
 * Template for handlers: Handle asks CanHandle first and throws an ArgumentException naming the
 * item if it is refused; otherwise it calls the subclass's GuardedHandle.
 */
using System;

namespace Enterprise.Common.Patterns
{
	public abstract class HandlerBase<TItem, TResult> : IHandler<TItem, TResult>
	{
		public abstract bool CanHandle (TItem item);
		protected abstract TResult GuardedHandle (TItem item);

		public TResult Handle (TItem item)
		{
			if (!CanHandle (item))
				throw new ArgumentException ("can't handle item " + item);

			return GuardedHandle (item);
		}
	}
}
