using Enterprise.Common.PerformanceMonitoring;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// Class with WIN error codes.
    /// </summary>
    /// <remarks>
    /// See details here: http://msdn.microsoft.com/en-us/library/windows/desktop/ms681382(v=vs.85).aspx
    /// </remarks>
    public static class Win32Error
    {
        /// <summary>
        /// Values are standard Win32 error codes; they are listed out of numeric order, so keep
        /// them matched by name.
        /// </summary>
        public const int ErrorSuccess = 0;
        public const int ErrorMoreData = 234;
        public const int WaitTimeout = 258;
        public const int ErrorNoMoreItems = 259;
        public const int ErrorBadConfiguration = 1610;
        public const int ErrorIoPending = 997;
    }
}
