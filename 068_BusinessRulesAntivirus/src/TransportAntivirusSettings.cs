using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.Subsets.Antivirus;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The settings of the antivirus protection of the transport role.
	/// </summary>
	public class TransportAntivirusSettings : AntivirusSettings
	{
		public bool AddXHeaders { get; set; }

		public bool AddSubjectPrefix { get; set; }

		/// <summary>
		/// Put before the subject of a message from which a malicious object was deleted.
		/// </summary>
		public string ObjectDeletedSubjectPrefix { get; set; }

		public ITransportAntivirusGeneralSettings TransportGeneralSettings { get; set; }

		public ITransportAntivirusActionSettings TransportActionSettings { get; set; }

		public override IAntivirusActionSettings ActionSettings
		{
			get { return TransportActionSettings; }
		}
	}
}
