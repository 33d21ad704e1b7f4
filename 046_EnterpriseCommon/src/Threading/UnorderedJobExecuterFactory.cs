/*
 * Makes the factory's core executer a ThreadPooledJobExecuter, which runs jobs in no fixed order.
 */
namespace Enterprise.Common.Threading
{
    public class UnorderedJobExecuterFactory : JobExecuterFactory
    {
        protected override IJobExecuter CreateCoreJobExecuter()
        {
            return new ThreadPooledJobExecuter();
        }
    }
}
