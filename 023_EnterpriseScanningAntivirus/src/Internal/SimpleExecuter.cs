/*
 * Runs the function directly on the calling thread, without any locking, and returns its result.
 */
using System;

namespace Enterprise.Scanning.Antivirus.Internal
{
	internal sealed class SimpleExecuter : IExecuter
	{
		#region [ IExecuter ] Members
		#region Public methods (1)

		public T Execute<T>(Func<T> function)
		{
			return function();
		}

		#endregion
		#endregion
	}
}
