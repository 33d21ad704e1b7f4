/*
 * Stages license changes against a stub licensing provider and applies them to the real provider
 * only on Commit. ChangeActiveKey forwards to the stub and remembers the key only when the stub
 * reports success, and RemoveActiveKey clears it. Status queries also go to the stub, so they
 * reflect the staged state rather than the real one. Commit then replays the remembered key on the
 * real provider and raises OperationResultReceived with the result.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Licensing;

namespace Enterprise.Installation.PostInstallationWizard.BusinessRules.LicenseInstallation
{
    public sealed class LicenseInstallationUnitOfWork : ILicenseInstallationUnitOfWork, ILicensingProvider
    {
        private readonly ILicensingProvider _stubLicensingProvider;
        private readonly ILicensingProvider _realLicensingProvider;

        /// <summary>
        /// Last key the stub accepted; null means there is nothing to commit.
        /// </summary>
        private byte[] _activeKey;

        public LicenseInstallationUnitOfWork(ILicensingProvider stubLicensingProvider, ILicensingProvider realLicensingProvider)
        {
            _stubLicensingProvider = Guard.GetNotNull(stubLicensingProvider, "stubLicensingProvider");
            _realLicensingProvider = Guard.GetNotNull(realLicensingProvider, "realLicensingProvider");
        }

        public LicensingStatusInfo GetLicensingStatusInfo()
        {
            return _stubLicensingProvider.GetLicensingStatusInfo();
        }

        public LicenseOperationResult ChangeActiveKey(byte[] key)
        {
            LicenseOperationResult result = _stubLicensingProvider.ChangeActiveKey(key);
            if (result.Status == LicenseOperationStatus.Successful)
            {
                _activeKey = key;
            }

            return result;
        }

        public LicenseOperationResult ChangeAdditionalKey(byte[] key)
        {
            throw CreateReportAdditionalLicensesNotSupported();
        }

        public void RemoveActiveKey()
        {
            _stubLicensingProvider.RemoveActiveKey();
            _activeKey = null;
        }

        public void RemoveAdditionalKey()
        {
            throw CreateReportAdditionalLicensesNotSupported();
        }

        public void Commit()
        {
            if (_activeKey == null)
            {
                return;
            }

            // Only the last successfully staged key is replayed, and the real provider's result,
            // success or failure, reaches subscribers through the event, since this method returns
            // nothing.
            OperationResultReceived(_realLicensingProvider.ChangeActiveKey(_activeKey));
        }

        /// <summary>
        /// Starts with a no-op handler, so raising it needs no null check.
        /// </summary>
        public event Action<LicenseOperationResult> OperationResultReceived = Actions.DoNothing;

        private static Exception CreateReportAdditionalLicensesNotSupported()
        {
            return new NotSupportedException(
                "PostInstallationWizard does not work with additional licenses.");
        }
    }
}
