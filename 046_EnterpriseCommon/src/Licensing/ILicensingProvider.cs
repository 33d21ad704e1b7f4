/*
 * Contract, exposed both as a COM interface and as a WCF service contract, for reading the
 * licensing status and for installing or removing the active and the additional key; every
 * operation declares SqlErrorDescription as its fault type.
 */
#region Using

using System.Runtime.InteropServices;
using System.ServiceModel;
using Enterprise.Common.SqlConnectivity;
using static System.Runtime.InteropServices.ComInterfaceType;

#endregion

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Licensing provider contract.
    /// </summary>
    /// <remarks>
    ///     Client implementation is not thread safe and shouldn't be used by several threads however.
    /// </remarks>
    [Guid("3098320E-84F6-440B-A190-FCAA28A096B0")]
    [InterfaceType(InterfaceIsIUnknown)]
    [ServiceContract(Name = "dummyForSpring", ConfigurationName = "dummyForSpring")]
    [ComVisible(true)]
    public interface ILicensingProvider
    {
        /// <summary>
        /// Status is read with no arguments, and the same call serves COM and WCF callers.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SqlErrorDescription), Name = "GetLicensingStatusInfo_dummyForSpring",
            Action = "dummyForSpring")]
        LicensingStatusInfo GetLicensingStatusInfo();

        /// <summary>
        /// The key is passed as raw bytes, and the outcome of the change comes back as a
        /// LicenseOperationResult.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SqlErrorDescription), Name = "ChangeActiveKey_dummyForSpring",
            Action = "dummyForSpring")]
        LicenseOperationResult ChangeActiveKey(byte[] key);

        [OperationContract]
        [FaultContract(typeof (SqlErrorDescription), Name = "ChangeAdditionalKey_dummyForSpring",
            Action = "dummyForSpring")]
        LicenseOperationResult ChangeAdditionalKey(byte[] key);

        /// <summary>
        /// Removal returns nothing, so a failure can reach the caller only as a fault or an
        /// exception.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SqlErrorDescription), Name = "RemoveActiveKey_dummyForSpring",
            Action = "dummyForSpring")]
        void RemoveActiveKey();

        [OperationContract]
        [FaultContract(typeof (SqlErrorDescription), Name = "RemoveAdditionalKey_dummyForSpring",
            Action = "dummyForSpring")]
        void RemoveAdditionalKey();
    }
}
