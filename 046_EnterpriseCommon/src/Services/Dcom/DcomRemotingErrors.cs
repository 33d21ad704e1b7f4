using System;
using System.Collections.ObjectModel;
using Enterprise.Common.Services;

namespace Enterprise.Common.Services.Dcom
{
    public static class DcomRemotingErrors
    {
        /// <summary>
        /// The unchecked casts are needed because these HRESULTs have the high bit set, so each
        /// becomes a negative int equal to COMException.ErrorCode.
        /// </summary>
        public const int ErrorServiceNotAvailable = unchecked((int)0x800706ba); //RPC server unavailable.
        public const int ErrorRemoteProcedureCallFailed = unchecked((int)0x800706BE); //Remote procedure call failed.
        public const int ErrorRemoteProcedureCallFailedAndDidNotExecute = unchecked((int)0x800706BF); //Remote procedure call failed and did not execute.

        public const int ErrorTheServiceCannotBeStarted = unchecked((int)0x80070422); //The service cannot be started, either because it is disabled or because it has no enabled devices associated with it..
        public const int ErrorServiceStopped = unchecked((int)0x8007042B);

        public static readonly ReadOnlyCollection<int> ErrorCodes = new ReadOnlyCollection<int>(new[] {
            ErrorServiceNotAvailable,
            ErrorRemoteProcedureCallFailed,
            ErrorRemoteProcedureCallFailedAndDidNotExecute,
            ErrorTheServiceCannotBeStarted,
            ErrorServiceStopped
        });

        /// <summary>
        /// A COMException counts only when its HRESULT is in ErrorCodes; apart from that, only
        /// UnauthorizedAccessException counts. Every other SystemException is left to propagate.
        /// </summary>
        public static bool IsRemotingError(SystemException exception)
        {
            AdvancedGuard.CheckValuesNotNull(exception);

            var comException = exception as System.Runtime.InteropServices.COMException;
            if (comException != null)
                return ErrorCodes.Contains(comException.ErrorCode);

            return (exception is UnauthorizedAccessException);

        }

        internal const long Alignment = 0x100000000;
    }
}
