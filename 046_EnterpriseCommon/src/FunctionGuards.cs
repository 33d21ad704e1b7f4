/*
 * Extension methods that wrap a delegate so that each call checks its result and throws
 * ContractViolationException when the wrapped function returns null.
 */
using System;

namespace Enterprise.Common
{
	public static class FunctionGuards
	{
		public static Func<TResult> ToNotNullResultGuarded<TResult>(this Func<TResult> function) where TResult : class
		{
			AdvancedGuard.CheckValuesNotNull(function);
			// The delegate itself is checked once, here; the null check on its result runs on
			// every call of the returned lambda.
			return () => Guard.GetNotNull(function(), () => new ContractViolationException("function {0}" + function + " returned null"));
		}

		public static Func<T, TResult> ToNotNullResultGuarded<T, TResult>(this Func<T, TResult> function) where TResult : class where T : class
		{
			AdvancedGuard.CheckValuesNotNull(function);
			return inputParameter => Guard.GetNotNull(function(inputParameter), () => new ContractViolationException("function {0}" + function + " returned null"));
		}
	}
}
