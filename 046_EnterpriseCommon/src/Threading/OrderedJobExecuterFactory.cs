/*
 * Supplies a ThreadPooledJobExecuteQueue, configured with the stored cleanup behaviour, as the
 * core executer that the base factory wraps in its decorator chain.
 */
namespace Enterprise.Common.Threading
{
	public class OrderedJobExecuterFactory : JobExecuterFactory
	{
		private readonly JobExecuterCleanupBehaviour _cleanupBehaviour;

		public OrderedJobExecuterFactory(JobExecuterCleanupBehaviour cleanupBehaviour)
		{
			_cleanupBehaviour = cleanupBehaviour;
		}

		protected override IJobExecuter CreateCoreJobExecuter()
		{
			return new ThreadPooledJobExecuteQueue(_cleanupBehaviour);
		}
	}
}
