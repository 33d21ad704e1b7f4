/*
 * Builds a new Job whose action is the wrapper function's result over the old action, and keeps
 * its cancellation callback unchanged.
 */
using System;

namespace Enterprise.Common.Threading
{
	public static class JobExtensions
	{
		public static Job WrapWith(this Job wrapped, Func<Action, Action> wrapJobAction)
		{
			AdvancedGuard.CheckValuesNotNull(new {wrapped, wrapJobAction});


			return new Job(wrapJobAction(wrapped.Action), wrapped.NotifyJobCancelled);
		}
	}
}
