namespace BusinessRules.Scanning.Transport
{
	/// <summary>
	/// A header the interceptor adds to the message.
	/// </summary>
	public class MessageHeader
	{
		public string Name { get; set; }

		public string Value { get; set; }
	}
}
