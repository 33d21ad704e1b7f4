/*
 * Builds job executers as a fixed chain of decorators around a core executer that subclasses
 * supply through CreateCoreJobExecuter. Each layer wraps the previous one: exception handling
 * around the core, error logging around that, and an outer disposing layer. The disposing layer
 * forwards jobs and tears the chain down.
 */
using System.Collections.Generic;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Threading
{
	[Concurrent]
	public abstract class JobExecuterFactory
	{
		protected abstract IJobExecuter CreateCoreJobExecuter();

		public IJobExecuter CreateJobExecuter(IJobExceptionHandlingStrategy jobExceptionHandlingStrategy, IComponentLogger logger)
		{
			AdvancedGuard.CheckValuesNotNull(new {jobExceptionHandlingStrategy, logger});


			var coreJobExecuter = CreateCoreJobExecuter();
			var exceptionHandlingJobExecuter = new ExceptionHandlingJobExecuter(coreJobExecuter, jobExceptionHandlingStrategy);
			var loggingJobExecuter = new ErrorLoggingJobExecuter(exceptionHandlingJobExecuter, logger);
			// The disposing layer forwards Add to the logging executer. Its owned list, which is
			// disposed after the wrapped executer, ends with the core executer.
			var disposingJobExecuter = new DisposingJobExecuter(loggingJobExecuter, loggingJobExecuter, coreJobExecuter);
			return disposingJobExecuter;
		}


		[Concurrent]
		private sealed class DisposingJobExecuter : IJobExecuter
		{
			private readonly IEnumerable<IJobExecuter> _otherOwnedExecuters;
			private readonly IJobExecuter _wrappedExecuter;

			public DisposingJobExecuter(IJobExecuter wrappedExecuter, params IJobExecuter[] otherOwnedExecuters)
			{
				_wrappedExecuter = wrappedExecuter;
				_otherOwnedExecuters = otherOwnedExecuters;
			}

			public void Add(Job job)
			{
				AdvancedGuard.CheckValuesNotNull(new {job});


				_wrappedExecuter.Add(job);
			}

			/// <summary>
			/// Disposes the wrapped executer first, then each owned executer in the order given to
			/// the constructor.
			/// </summary>
			public void Dispose()
			{
				_wrappedExecuter.Dispose();
				foreach (var otherExecuter in _otherOwnedExecuters)
					otherExecuter.Dispose();
			}
		}
	}
}
