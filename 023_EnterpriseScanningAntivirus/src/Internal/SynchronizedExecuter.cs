/*
 * Runs each function while holding the injected guard and then this executer's own concurrence
 * guard. The nested using blocks release them in reverse order, concurrence guard first, even when
 * the function throws, and the result reaches the caller only after both are released.
 */
namespace Enterprise.Scanning.Antivirus.Internal
{
	using System;
	using Common;
	using Common.Threading;

	internal sealed class SynchronizedExecuter : IExecuter
	{
		#region Fields (2)

		private readonly ConcurrenceGuard _executerConcurrenceGuard = new ConcurrenceGuard();
		private readonly IGuard _executerGuard;

		#endregion Fields

		#region Constructors (1)

		public SynchronizedExecuter(IGuard executerGuard)
		{
			AdvancedGuard.CheckValuesNotNull(executerGuard);

			_executerGuard = executerGuard;
		}

		#endregion Constructors

		#region Methods (2)

		#region Public methods (2)
		#region Interface implementations (2)
		#region IExecuter Members

		public T Execute<T>(Func<T> function)
		{
			using (_executerGuard.Aquire())
			using (_executerConcurrenceGuard.Guard())
				return function();
		}

		#endregion
		#endregion Interface implementations
		#endregion
		#endregion Methods
	}
}
