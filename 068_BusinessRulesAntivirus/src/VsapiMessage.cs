using BusinessRules.Scanning.Transport;
using Mailbox.Scanner;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// A message (or one of its attachments) the mailbox scanner hands to the antivirus processor;
	/// filled from its property set by name.
	/// </summary>
	/// <remarks>
	/// The message properties are those of a transport message.
	/// </remarks>
	public class VsapiMessage : TransportMessage, IVsapiMessage
	{
		public string DatabaseName { get; set; }
		public string MailboxName { get; set; }
		public string FolderName { get; set; }
		public string UrlName { get; set; }
		public string SentRepresentingName { get; set; }
		public string DisplayName { get; set; }
		public string FileName { get; set; }
		public string ReceivedByEmailAddress { get; set; }
		public MessagePartType PartType { get; set; }
		public string MimeType { get; set; }
		public int? Codepage { get; set; }

		/// <summary>
		/// The names of the threats found, given back to the store.
		/// </summary>
		public string VirusInfo { get; set; }
	}
}
