/*
 * Implements ISleeper by blocking the current thread for the given span with Thread.Sleep.
 */
using System;
using System.Threading;

namespace Enterprise.Common
{
    public class Sleeper : ISleeper
    {
        #region ISleeper Members

        public void Sleep(TimeSpan timeSpan)
        {
            Thread.Sleep(timeSpan);
        }

        #endregion
    }
}
