using BusinessRules.Scanning.Transport;

namespace Transport.Antivirus.Interfaces
{
	/// <summary>
	/// A message the transport interceptor hands to the antivirus processor.
	/// </summary>
	public class AntivirusTransportMessage : TransportMessage
	{
	}
}
