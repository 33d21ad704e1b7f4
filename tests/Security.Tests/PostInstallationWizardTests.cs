/*
 * Runs the post-installation wizard's logic apart from its window. The installer's single argument
 * is parsed into features, culture and installation type. The wizard's container is built with
 * placeholder objects for the parts only the window uses. A licence is installed through a unit of
 * work that stages the key on one provider and commits it to another. The constructor refreshes
 * the licensing status before each test, and Dispose releases the container. A presenter turns a
 * refused commit into a user notification.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Installation.PostInstallationWizard;
using Enterprise.Installation.PostInstallationWizard.BusinessRules.LicenseInstallation;
using Enterprise.Installation.PostInstallationWizard.ViewModel;
using Enterprise.Ui.Mmc;
using PostInstallationWizard.Commands;
using Spring.Context;
using StringResources;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The post-installation wizard as App does it, short of its WPF window (WPF does not run
    /// here): the installer's argument parsed, the container "PostInstallationWizard.xml,
    /// Installation.PostInstallationWizard" built under the startup context, licensing refreshed,
    /// and the licence page's unit of work committed to the container's licensing provider.
    /// </summary>
    public class PostInstallationWizardTests : IDisposable
    {
        private readonly IApplicationContext _wizardContainer;

        public PostInstallationWizardTests()
        {
            // The argument has three parts separated by semicolons: comma-separated features, a
            // culture name and the installation type.
            var parameters = ParametersParser.ParseParameters<Features>(new[] { "AntivirusVsapi,antispam;en-US;Silent" });
            // The application and the closer are the WPF objects only the window uses; App hands
            // over its own.
            _wizardContainer = new ParametrizedContextFactory().CreateApplicationContext(
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext(),
                "PostInstallationWizard.xml, Installation.PostInstallationWizard",
                new Dictionary<string, object>
                {
                    { "synchronizationContext", new SynchronizationContextAdapter(new SynchronizationContext()) },
                    { "application", new object() },
                    { "postInstallationWizardCloser", new object() },
                    { "installedFeatures", parameters.Features },
                    { "reactiveTestsApplicationFacadeProvider", new object() },
                });
            // Licensing status is refreshed once here, before any test reads the container's
            // licensing provider.
            _wizardContainer.GetObject<ILicensingStatusRefresher>("licensingStatusProvider").RefreshLicensingStatus(false);
        }

        public void Dispose()
        {
            _wizardContainer.Dispose();
        }

        [Fact]
        public void InstallersArgumentGivesFeaturesCultureAndModeAndNeedsAllThree()
        {
            var parameters = ParametersParser.ParseParameters<Features>(new[] { "AntivirusVsapi,antispam;en-US;Silent" });

            // "antispam" is in lower case yet gives Features.Antispam, so feature names are
            // matched regardless of case, and their order is kept.
            Assert.Equal(new List<Features> { Features.AntivirusVsapi, Features.Antispam }, parameters.Features);
            Assert.Equal("en-US", parameters.CultureInfo.Name);
            Assert.Equal(InstallationType.Silent, parameters.InstallationType);
            // "Firewall" is not a known feature, and a two-part argument lacks the mode; both are
            // rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => ParametersParser.ParseParameters<Features>(new[] { "Firewall;en-US;Silent" }));
            Assert.Throws<ArgumentException>(() => ParametersParser.ParseParameters<Features>(new[] { "AdminConsole;en-US" }));
        }

        [Fact]
        public void StagedKeyIsCommittedToLicensingWhichRefusesItAndTheWizardSaysSo()
        {
            var notifier = new RecordingUserNotifier();
            var resourceProvider = new StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            // The presenter takes the synchronization context the container holds, plus a notifier
            // that records what the user would see.
            var presenter = new LicenseOperationResultPresenter(
                _wizardContainer.GetObject<ISynchronizationContext>("synchronizationContext"), notifier, resourceProvider);
            // The key is staged on StagingLicensingProvider, which accepts any key, and committed
            // to the container's licensing provider.
            var unitOfWork = new LicenseInstallationUnitOfWork(
                new StagingLicensingProvider(), _wizardContainer.GetObject<ILicensingProvider>("licensingProvider"));
            unitOfWork.OperationResultReceived += presenter.Present;

            Assert.Equal(LicenseOperationStatus.Successful, unitOfWork.ChangeActiveKey(new byte[] { 1, 2, 3 }).Status);
            // Running the command commits the key: the container's provider refuses it, and the
            // presenter raises exactly one notification that starts with the licence saving error
            // text and shows the Hand (error) icon.
            new LicenseInstallationCommand(unitOfWork).Execute(null);

            var notification = Assert.Single(notifier.Notifications);
            Assert.StartsWith(resourceProvider.GetString_PostInstallationWizard_LicenseSavingErrorMessage(), notification.Text);
            Assert.Equal(System.Windows.Forms.MessageBoxIcon.Hand, notification.Icon);
            // After the refused commit, licensing reports no active key.
            Assert.False(_wizardContainer.GetObject<ILicensingProvider>("licensingProvider").GetLicensingStatusInfo().ActiveKey.IsExists);
        }

        [Fact]
        public void KeyRefusedWhileStagedIsNeverCommitted()
        {
            var licensingProvider = _wizardContainer.GetObject<ILicensingProvider>("licensingProvider");
            // Staging and committing use the same container provider, so the key is already
            // checked when it is staged, and declined there.
            var unitOfWork = new LicenseInstallationUnitOfWork(licensingProvider, licensingProvider);
            var committed = new List<LicenseOperationResult>();
            unitOfWork.OperationResultReceived += committed.Add;

            Assert.Equal(LicenseOperationStatus.Declined, unitOfWork.ChangeActiveKey(new byte[] { 1, 2, 3 }).Status);
            // Committing after a declined staging raises no OperationResultReceived event, so
            // nothing reaches the provider's result.
            unitOfWork.Commit();

            Assert.Empty(committed);
        }

        /// <summary>
        /// Stands for the wizard's staging step: keeps the key for the commit, checks nothing.
        /// </summary>
        private sealed class StagingLicensingProvider : ILicensingProvider
        {
            /// <summary>
            /// Every member except ChangeActiveKey throws NotSupportedException, so any call to one
            /// of them fails the test at once.
            /// </summary>
            public LicensingStatusInfo GetLicensingStatusInfo()
            {
                throw new NotSupportedException();
            }

            public LicenseOperationResult ChangeActiveKey(byte[] key)
            {
                // Reports success with the ActiveKeyUpdate code whatever key is given, an empty or
                // null one included.
                return new LicenseOperationResult(LicenseOperationStatus.Successful, LicenseOperationStatusCode.ActiveKeyUpdate);
            }

            public LicenseOperationResult ChangeAdditionalKey(byte[] key)
            {
                throw new NotSupportedException();
            }

            public void RemoveActiveKey()
            {
                throw new NotSupportedException();
            }

            public void RemoveAdditionalKey()
            {
                throw new NotSupportedException();
            }
        }

        private sealed class RecordingUserNotifier : IUserNotifier
        {
            public readonly List<NotificationViewModel> Notifications = new List<NotificationViewModel>();

            public void Notify(NotificationViewModel notification)
            {
                Notifications.Add(notification);
            }
        }
    }
}
