/*
 * A concurrent, disposable executer that accepts Job instances through Add.
 */
using System;

namespace Enterprise.Common.Threading
{
    [Concurrent]
    public interface IJobExecuter : IDisposable
    {
        void Add(Job job);
    }
}
