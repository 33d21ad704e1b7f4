using InterceptorContext;

namespace BusinessRules.Scanning.Transport
{
	/// <summary>
	/// A transport message with what the SMTP session tells about it.
	/// </summary>
	public interface ISmtpTransportMessage : IMessage
	{
		string SessionClientAddress { get; set; }

		string SessionHelloDomain { get; set; }

		MessageHeader[] Headers { get; set; }
	}
}
