using System;
using System.Runtime.InteropServices;
using System.Globalization;


namespace Enterprise.Common.Licensing
{
    /// <summary>
    /// License operation result.
    /// </summary>
    [Serializable]
    [Guid("950CEA45-453B-4327-BC84-6CAE30BA2778")]
    [ComVisible(true)]
    public struct LicenseOperationResult
    {
        /// <summary>
        /// Both fields are readonly; default(LicenseOperationResult) holds the zero value of each
        /// enum.
        /// </summary>
        readonly LicenseOperationStatus _status;
        readonly LicenseOperationStatusCode _statusCode;


        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseOperationResult"/> class.
        /// </summary>
        /// <param name="status">Operation status indication.</param>
        /// <param name="statusCode">Status code.</param>
        public LicenseOperationResult(LicenseOperationStatus status, LicenseOperationStatusCode statusCode)
        {
            _status = status;
            _statusCode = statusCode;
        }


        /// <summary>
        /// Gets the status.
        /// </summary>
        public LicenseOperationStatus Status
        {
            get
            {
                return _status;
            }
        }

        /// <summary>
        /// Gets the status code.
        /// </summary>
        public LicenseOperationStatusCode StatusCode
        {
            get
            {
                return _statusCode;
            }
        }

        /// <summary>
        /// Formats with the invariant culture so the output does not change with the user's locale.
        /// </summary>
        public override string ToString()
        {
            // Example output: "Status : X, StatusCode: Y".
            return string.Format(CultureInfo.InvariantCulture, "Status : {0}, StatusCode: {1}", Status, StatusCode);
        }

    } // LicenseOperationResult

}
