/*
 * Runs queued jobs one at a time and in order on thread-pool threads. Add enqueues a job and
 * starts a worker only when the pending count goes from 0 to 1, and that worker keeps dequeuing
 * until the count falls back to 0. Dispose refuses later Add calls, then either waits for all
 * queued jobs or leaves them, depending on the cleanup behaviour. Jobs cleared from the queue get
 * NotifyJobCancelled through ItemPurged.
 */
using System;
using System.Threading;
using Enterprise.Common.VersionAdapters;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public sealed class ThreadPooledJobExecuteQueue : IJobExecuter
    {
        private readonly JobExecuterCleanupBehaviour _cleanupBehaviour;
        private readonly IBlockingQueue<Job> _queue;
        private Boolean _disposed;
        /// <summary>
        /// Counts jobs enqueued but not yet run. The worker that brings it to 0 exits, and the Add
        /// that brings it to 1 starts a new worker, so at most one worker runs.
        /// </summary>
        private Int32 _taskCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadPooledJobExecuteQueue"/> class.
        /// </summary>
        public ThreadPooledJobExecuteQueue()
            : this(JobExecuterCleanupBehaviour.ExecuteAllOnDispose)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadPooledJobExecuteQueue"/> class.
        /// </summary>
        public ThreadPooledJobExecuteQueue(JobExecuterCleanupBehaviour cleanupBehaviour)
            : this(new BlockingQueue<Job>(), cleanupBehaviour)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadPooledJobExecuteQueue"/> class.
        /// </summary>
        public ThreadPooledJobExecuteQueue(IBlockingQueue<Job> taskQueue, JobExecuterCleanupBehaviour cleanupBehaviour)
        {
            AdvancedGuard.CheckValuesNotNull(new { taskQueue });

            _cleanupBehaviour = cleanupBehaviour;
            _queue = taskQueue;
            _queue.ItemPurged += item => item.NotifyJobCancelled();
        }

        #region Implementation of IJobExecuter
        public void Dispose()
        {
            lock (_queue)
            {
                // The flag is checked and set under the same lock that Add takes, so a concurrent
                // Add either enqueues before the mark or sees it and is refused.
                if (_disposed) return;
                _disposed = true;
            }
            switch (_cleanupBehaviour)
            {
                case JobExecuterCleanupBehaviour.ExecuteAllOnDispose:
                    AwaitAllTasks();
                    break;
                case JobExecuterCleanupBehaviour.ForgetTasksOnDispose:
                    break;
                default:
                    throw new InvalidEnumValueException(_cleanupBehaviour);
            }
        }

        public void Add(Job job)
        {
            AdvancedGuard.CheckValuesNotNull(new { job });

            Add(job, () => Guard.CheckDisposed(_disposed, this));
        }

        private void Add(Job job, Action synchronizedExecute)
        {
            AdvancedGuard.CheckValuesNotNull(new { job, synchronizedExecute });

            int countChange;
            lock (_queue)
            {
                synchronizedExecute();
                var initialQueueCount = _queue.Count;
                _queue.Enqueue(job);
                // Measured by the change in count because a blocking queue may accept an item
                // without storing it. Zero means the job was not added; more than one breaks the
                // contract.
                countChange = _queue.Count - initialQueueCount;
            }
            if (countChange > 1)
            {
                throw new ContractViolationException("queue added more than 1 item on Enqueue");
            }
            if (countChange == 0)
            {
                // See IBlockingQueue contract.
                return;
            }
            // Example: with one job running (count 1), a new Add makes the count 2, so no worker
            // starts and the running worker picks the job up after its decrement.
            if (Interlocked.Increment(ref _taskCount) == 1)
            {
                ThreadPool.QueueUserWorkItem(DequeueWorker);
            }
        }

        #endregion

        #region Tools

        private void DequeueWorker(object state)
        {
            do
            {
                Job job;
                lock (_queue)
                {
                    job = _queue.Dequeue();
                }
                job.Action();
            } while (Interlocked.Decrement(ref _taskCount) > 0);
        }

        private void AwaitAllTasks()
        {
            using (var finishedEvent = new ManualResetEvent(false))
            {
                var finishEventJob = new Job(() => finishedEvent.Set(),
                                             Actions.DoNothing);
                // Added without the disposed check, since Dispose has already set the flag. The
                // job goes behind all earlier ones, so when its event fires they have all run.
                Add(finishEventJob, Actions.DoNothing);
                // After Stop, any further Enqueue throws.
                _queue.Stop();
                finishedEvent.WaitOne();
            }
        }

        #endregion
    }
}
