/*
 * Runs a function through an executer and returns its result; the extension adapts an Action by
 * wrapping it in a function whose dummy 0 result is discarded.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Scanning.Antivirus.Internal
{
	internal interface IExecuter
	{
		T Execute<T>(Func<T> function);
	}

	internal static class ExecuterExtensions
	{
		#region Public methods (1)

		public static void Execute(this IExecuter executer, Action action)
		{
			AdvancedGuard.CheckValuesNotNull(executer, action);

			executer.Execute<int>(() =>
				{
					action();
					return 0;
				});
		}

		#endregion
	}
}
