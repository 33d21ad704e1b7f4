/*
 * Presents a scanned item to the message handler as an IVsapiMessage whose values are read live
 * from the item's property bag by PropertyTag, with no caching. Subject, DisplayName, FileName and
 * MimeType write back into the item. VirusInfo is held only in this object and is later copied
 * into the ScanningResult. Every other setter throws InvalidOperationException naming the
 * property. PartType is derived from whether an attachment file name is present. ToString dumps
 * every tag's value plus the erroneous-property list for the processing log.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Collections;
using InterceptorContext;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Common.Mailing;

namespace Mailbox.Scanner
{
	/// <summary>
	/// Each value is the key passed to the item's property indexer. ToString walks all members, so
	/// a new tag also shows up in the log.
	/// </summary>
	public enum PropertyTag : uint
	{
		To = 0x0E04001F,           //PR_DISPLAY_TO - "To:" information 
		Cc = 0x0E03001F,           //PR_DISPLAY_CC - "Cc:" information
		Subject = 0x0037001F,   //PR_SUBJECT - Subject information
		ServerName = 0x67FF001F, //PR_EMSMDB_SERVER_DN - FQDN of the server
		DatabaseName = 0x8006001F, //PR_EMSMDB_MDB_DN - FQDN name of the database, name is: First Storage Group\Mailbox Database
		MailboxName = 0x661C001F, //PR_EMSMDB_MB_DN - FQDN of the mailbox
		FolderName = 0x66B5001F, //PR_EMSMDB_FOLDER_NAME - PR_DISPLAY_NAME of the folder, name is: Inbox (as an example)
		UrlName = 0x10F3001F, //Folder path
		SubmitTime = 0x00390040, //PR_CLIENT_SUBMIT_TIME - on the server, not accurate sometimes
		DeliveryTime = 0x0E060040, //PR_MESSAGE_DELIVERY_TIME
		SentRepresentingName = 0x0042001F, //PR_SENT_REPRESENTING_NAME
		DisplayName = 0x3001001F, //PR_DISPLAY_NAME
		IsRecievedThroughBackgroundScan = 0xD0010003,
		From = 0x0C1A001F, //PR_SENDER_NAME
		Size = 0x00090003, //PR_MESSAGE_SIZE
		AttachmentFileName = 0x3707001F, //meno prilohy
		Codepage = 0x3FFD0003, //Codepage used to interpret textual columns, in case these columns do not contain Unicode data
		MimeType = 0x370E001F, //PR_ATTACH_MIME_TAG tag2str: MIME Tag of an attachment, name has following format: application/ms-tnef
		ToAddress = 0x0E97001F, //PR_EMAIL_TO - e-mailova adresa, niekedy je to iba network user
		CcAddress = 0x0E98001F, // PR_EMAIL_CC - e-mail Cc kontaktu, "NULL", if Cc not exist, opit sa dvojbodka oddelyje od prvej adresy
		SenderEmailAddress = 0x0C1F001F, //PR_SENDER_EMAIL_ADDRESS
		SentRepresentingEmailAddress = 0x0065001F,
		ReceivedByEmailAddress = 0x0076001F,
		SenderAddressType = 0x0C1E001F, //PR_SENDER_ADDRTYPE
		SentRepresentingAddrtype = 0x0064001F, //PR_SENT_REPRESENTING_ADDRTYPE
		ReceivedByName = 0x0040001F, //PR_RECEIVED_BY_NAME
		ReceivedByAddressType = 0x0075001F,
		MessageHeaders = 0x007D001F, //PR_TRANSPORT_MESSAGE_HEADERS - cela hlavicka
		ScannerVendor = 0x0E85001E, //PR_SCAN_VENDOR
		ScannerVersion = 0x0E860003, //PR_SCAN_VERSION
		VirusStatus = 0x0E870003, //PR_SCAN_VIRUS_STATUS
		VirusInfo = 0x0E88001E, //PR_SCAN_VIRUS_INFO
	}

	public enum MessagePartType
	{
		Body,
		Attachment
	}

	public interface IVsapiMessage : IMessage
	{
		string DatabaseName { get; set; }
		string MailboxName { get; set; }
		string FolderName { get; set; }
		string UrlName { get; set; }
		string SentRepresentingName { get; set; }
		string DisplayName { get; set; }
		string FileName { get; set; }
		string ReceivedByEmailAddress { get; set; }
		MessagePartType PartType { get; set; }
		string MimeType { get; set; }
		int? Codepage { get; set; }
		string VirusInfo { get; set; }
	}

	public sealed class VsapiMessage : IVsapiMessage
	{
		public VsapiMessage(IScannedItem item)
		{
			AdvancedGuard.CheckValuesNotNull(new { item });

			_item = item;
		}

		public string Subject
		{
			// The casts are direct: a null value stays null, but a stored value of another type
			// throws InvalidCastException.
			get { return (string) _item.Properties[PropertyTag.Subject]; }
			set { _item.Properties[PropertyTag.Subject] = value; }
		}

		public string From
		{
			get
			{
				var things = (string) _item.Properties[PropertyTag.From];
				return things;
			}
		}

		public string SentRepresentingEmailAddress
		{
			get { return (string) _item.Properties[PropertyTag.SentRepresentingEmailAddress]; }
			set
			{
				// The lambda is never invoked. It is only inspected to get the property name for
				// the exception message.
				ReportAttemptToModifyUnmodifiableProperty(() => SentRepresentingEmailAddress);
			}
		}

		public string To
		{
			get { return (string) _item.Properties[PropertyTag.To]; }
			set
			{
				ReportAttemptToModifyUnmodifiableProperty(() => To);
			}
		}

		public string ReceivedByEmailAddress
		{
			get { return (string) _item.Properties[PropertyTag.ReceivedByEmailAddress]; }
			set
			{
				ReportAttemptToModifyUnmodifiableProperty(() => ReceivedByEmailAddress);
			}
		}

		public string Cc
		{
			get { return (string) _item.Properties[PropertyTag.Cc]; }
			set
			{
				ReportAttemptToModifyUnmodifiableProperty(() => Cc);
			}
		}

		
		public string AllRecipientEmailAddresses
		{
			get
			{
				// Joins the To and Cc address properties with EmailHelper and then passes the
				// joined string to Extract. Extract's prefix test looks only at the start of that
				// whole string.
				var rawAddresses = EmailHelper.JoinRecipients((string) _item.Properties[PropertyTag.ToAddress], (string) _item.Properties[PropertyTag.CcAddress]);
				return EmailAddressesExtractor.Extract(rawAddresses);
			}
			set { ReportAttemptToModifyUnmodifiableProperty(() => AllRecipientEmailAddresses); }
		}

		public long Size
		{
			// Convert.ToInt64 accepts any numeric type and turns null into 0, so a missing size
			// reads as 0 instead of throwing.
			get { return Convert.ToInt64(_item.Properties[PropertyTag.Size]); }
			set { ReportAttemptToModifyUnmodifiableProperty(() => Size); }
		}

		public string ServerName
		{
			get { return (string)_item.Properties[PropertyTag.ServerName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => ServerName); }
		}

		public DateTime? SubmitTime
		{
			// Null becomes a null DateTime?. Any other value must already be a boxed DateTime, or
			// the unboxing cast throws.
			get { return CastToNullableType<DateTime>(_item.Properties[PropertyTag.SubmitTime]); }
			set { ReportAttemptToModifyUnmodifiableProperty(() => SubmitTime); }
		}

		public DateTime? DeliveryTime
		{
			get { return CastToNullableType<DateTime>(_item.Properties[PropertyTag.DeliveryTime]); }
			set { ReportAttemptToModifyUnmodifiableProperty(() => DeliveryTime); }
		}

		public string DatabaseName
		{
			get { return (string) _item.Properties[PropertyTag.DatabaseName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => DatabaseName); }
		}

		public string MailboxName
		{
			get { return (string) _item.Properties[PropertyTag.MailboxName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => MailboxName); }
		}

		public string FolderName
		{
			get { return (string) _item.Properties[PropertyTag.FolderName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => FolderName); }
		}

		public string UrlName
		{
			get { return (string) _item.Properties[PropertyTag.UrlName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => UrlName); }
		}

		public string SentRepresentingName
		{
			get { return (string) _item.Properties[PropertyTag.SentRepresentingName]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => SentRepresentingName); }
		}

		public string DisplayName
		{
			get { return (string) _item.Properties[PropertyTag.DisplayName]; }
			// Writable: the assigned value goes straight into the item's property bag.
			set { _item.Properties[PropertyTag.DisplayName] = value; }
		}

		public string FileName
		{
			get { return (string) _item.Properties[PropertyTag.AttachmentFileName]; }
			set { _item.Properties[PropertyTag.AttachmentFileName] = value; }
		}

		public MessagePartType PartType
		{
			get
			{
				// An attachment is recognised only by a non-empty attachment file name. For
				// example, FileName "report.pdf" gives Attachment, while null or "" gives Body.
				if (!String.IsNullOrEmpty(FileName))
				{
					return (MessagePartType.Attachment);
				}
				return (MessagePartType.Body);
			}
			set
			{
				ReportAttemptToModifyUnmodifiableProperty(() => PartType);
			}
		}

		public string MimeType
		{
			get
			{
				var type = (string)_item.Properties[PropertyTag.MimeType];
				return type;
			}
			set { _item.Properties[PropertyTag.MimeType] = value; }
		}

		public int? Codepage
		{
			// Unboxing to int? accepts null or a boxed int. A value boxed as any other numeric
			// type throws.
			get { return (int?) _item.Properties[PropertyTag.Codepage]; }
			set { ReportAttemptToModifyUnmodifiableProperty(() => Codepage); }
		}

		/// <summary>
		/// Kept in this object, not in the item. ScannedItemProcessor copies it into the result and
		/// replaces null with an empty string.
		/// </summary>
		public string VirusInfo { get; set; }

		public override string ToString()
		{
			// Produces one entry per PropertyTag member, each starting with a newline and tab,
			// e.g. "\n\tSubject=Hello". Missing values print as #NULL#.
			var buffer = EnumExtensions.GetValues<PropertyTag>()
				.Select(propertyTag => string.Format(CultureInfo.InvariantCulture, "{0}{1}={2}",
					Environment.NewLine + "\t",
					Enum.GetName(typeof(PropertyTag), propertyTag),
					GetPropertyValue(propertyTag)));

			var resultProperties = buffer.JoinToString(",");
			// Appends the tags the host could not read, so the log shows which values are absent
			// for that reason.
			var errorProperties = _item.ErroneousProperties.JoinToString(",");
			return string.Format(CultureInfo.InvariantCulture, "VsapiMessage=({0});{1}ErroneousProperties=({2})", resultProperties, Environment.NewLine, errorProperties);
		}

		private object GetPropertyValue(PropertyTag propertyTag)
		{
			// This tag holds an int and is printed as a boolean, where non-zero gives True. The
			// null check sends a missing value down the #NULL# path instead of into a failing
			// unboxing.
			if (propertyTag == PropertyTag.IsRecievedThroughBackgroundScan && _item.Properties[propertyTag] != null)
			{
				return ((int) _item.Properties[PropertyTag.IsRecievedThroughBackgroundScan]) != 0;
			}
			return _item.Properties[propertyTag] ?? "#NULL#";
		}

		private static void ReportAttemptToModifyUnmodifiableProperty<T>(Expression<Func<T>> property)
		{
			// The cast requires the lambda body to be a plain member access such as () => To. Any
			// other expression shape throws InvalidCastException here.
			var extractedProperty = (MemberExpression) property.Body;
			throw new InvalidOperationException("Attempt was made by a Business Rule to modify the property " + extractedProperty.Member.Name + " which is unmodifiable.");
		}

		private static Nullable<T> CastToNullableType<T>(object value) where T : struct
		{
			// For example, null gives null, and a boxed DateTime gives that value as DateTime?. A
			// boxed value of another type throws on the cast.
			return value == null ? null : new Nullable<T>((T) value);
		}

		private readonly IScannedItem _item;
	}
}
