using System;

namespace Enterprise.Common
{
    /// <summary>
    ///     Provides sleeping facility
    /// </summary>
    /// <remarks>
    ///     Thread should be blocked in "Sleep" method.
    /// </remarks>
    public interface ISleeper
    {
        /// <summary>
        ///     Blocks current thread
        /// </summary>
        /// <param name="timeSpan">Time span</param>
        void Sleep(TimeSpan timeSpan);
    }
}
