using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Scheduling;
using Enterprise.Licensing;
using Enterprise.Licensing.Interop;
using Enterprise.Licensing.Tasks;
using Enterprise.Notifications;
using EnterpriseResources;
using Licensing2.Interop;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The licensing status as the licensing engine reports it, read by the licence notices.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>
        /// An expired key, as the engine reports it, is the licence the outdated notice tells of.
        /// </summary>
        [Fact]
        public void AnExpiredKeyRaisesTheOutdatedLicenceNotice()
        {
            var resources = new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            var monitor = new ExpiredKeyMonitor();
            var provider = new LicensingProvider(monitor, new LicensingServices().Administration, new LicensingLogger(new EmptyComponentLogger<LicensingEventType>(), resources), resources);
            var notifier = new RecordingNotifier();

            new LicensingOutdatedTask(notifier, provider, resources).Execute(TaskStartReason.Unknown);

            Assert.Equal(InvalidityReason.Expired, provider.GetLicensingStatusInfo().InvalidityReason);
            Assert.Single(notifier.Notices);
        }

        /// <summary>
        /// The engine's report for a key that has run out.
        /// </summary>
        private sealed class ExpiredKeyMonitor : ILicensingMonitor
        {
            public bool IsFunctional()
            {
                return false;
            }

            public bool IsUpdateAllowed()
            {
                return false;
            }

            public StatusInfo StatusInfo
            {
                get { return new StatusInfo { FunctionalityLevel = LicensingFunctionalityLevel.Inoperable, InvalidityReason = LicensingInvalidityReason.LicensingKeyTypeExpired }; }
            }

            public void SetUpdateInfo(LicensingUpdateInfo updateInfo)
            {
            }

            public void Reload(LicensingUpdateInfo updateInfo)
            {
            }
        }
    }

    /// <summary>
    /// Keeps the licence notices the product sends.
    /// </summary>
    internal sealed class RecordingNotifier : INotifier
    {
        public readonly List<object> Notices = new List<object>();

        public void Notify(IEntityValueProvider valueProvider)
        {
            Notices.Add(valueProvider);
        }
    }
}
