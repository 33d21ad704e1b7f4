using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;

namespace Enterprise.Licensing
{
	/// <summary>
	/// Writes the licensing status a component asked for to that component's licensing log.
	/// </summary>
	public static class LicenseLogHelper
	{
		public static void WriteToLog(IComponentLogger<LicensingEventType> logger, LicensingStatusInfo licensingStatusInfo, IResourceProvider resourceProvider)
		{
			new LicensingLogger(logger, resourceProvider).StatusRequested(licensingStatusInfo);
		}
	}
}
