/*
 * Declares a single callback through which an implementer receives a LicensingStatusInfo value.
 */
using Enterprise.Common.Licensing;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel
{
	public interface ILicensingStatusConsumer
	{
		void UpdateLicensingStatus(LicensingStatusInfo licensingStatus);
	} //ILicensingStatusConsumer
} //ns
