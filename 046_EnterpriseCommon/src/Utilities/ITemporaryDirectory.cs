/*
 * A disposable handle that exposes the path of a temporary directory.
 */
using System;

namespace Enterprise.Common.Utilities
{
    public interface ITemporaryDirectory : IDisposable
    {
        string Path { get; }
    }
}
