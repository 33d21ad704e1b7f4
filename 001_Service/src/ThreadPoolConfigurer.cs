/*
 * Write-only setting that changes the thread pool's maximum worker threads while keeping its
 * current maximum of I/O completion threads.
 */
using System.Threading;

namespace Service
{
    public class ThreadPoolConfigurer
    {
        public int MaxWorkerThreads
        {
            set
            {
                int maxWorkerThreads;
                int maxIoThreads;

                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxIoThreads);
                ThreadPool.SetMaxThreads(value, maxIoThreads);
            }
        }
    }
}
