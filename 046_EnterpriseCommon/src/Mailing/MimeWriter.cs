/*
 * Produces a multipart/mixed MIME message as a lazy sequence of text lines: a header prologue, one
 * HTML body part, one base64 part per attachment, and a closing epilogue. Every part opens with
 * the same fixed boundary line. Each piece is an iterator joined with Concat, so no lines are
 * built and no attachment content getter runs until the caller enumerates the result. Enumerating
 * a second time calls every content getter again. Callers fill Attachments with name and
 * content-getter pairs before enumerating.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Mailing
{
	public class MimeWriter
	{
		/// <summary>
		/// Width of each base64 line when the parameterless GetMimeStrings is used.
		/// </summary>
		private const int DefaultBase64LineLength = 76;
		private const string UniqueBoundary = "----=_NextPart_000_0000_01C91D77.93BD9A00";
		/// <summary>
		/// Same text as UniqueBoundary with two more leading dashes, the form a MIME part delimiter
		/// line takes; the epilogue appends "--" to it to close the message.
		/// </summary>
		private const string BoundaryLine = @"------=_NextPart_000_0000_01C91D77.93BD9A00";

		public MimeWriter()
		{
			Attachments = new List<KeyValuePair<string, Func<byte[]>>>();
		}

		public string Body { get; set; }
		/// <summary>
		/// Each entry pairs an attachment file name with a function returning its bytes; the
		/// function is called only during enumeration.
		/// </summary>
		public IList<KeyValuePair<string, Func<byte[]>>> Attachments { get; private set; }

		public IEnumerable<string> GetMimeStrings(int base64LineLength)
		{
			// This check runs eagerly, since this method is not an iterator. A length of zero
			// would make the chunking loop never advance.
			Guard.CheckTrue(base64LineLength > 0, "Base64 line length should be positive for Mime encoding.");
			return BuildMimeSections(base64LineLength);
		}

		public IEnumerable<string> GetMimeStrings()
		{
			return GetMimeStrings(DefaultBase64LineLength);
		}

		private static IEnumerable<string> BuildPrologue()
		{
			// do not use any extensions methods that return a list
			// they won't work as expected
			yield return "MIME-Version: 1.0";
			yield return "Content-Type: multipart/mixed; boundary=" + UniqueBoundary;
			yield return string.Empty;
			yield return "This is a multi-part message in MIME format.";
		}

		private static IEnumerable<string> BuildAttachment(string name, Func<byte[]> contentGetter,
		                                                   int base64LineLength)
		{
			// These checks and the content call run only when enumeration reaches this attachment,
			// not when it was added to the list.
			Guard.CheckNotNull(name, "attachment");
			Guard.CheckNotNull(contentGetter, "contentGetter");

			return BuildAttachmentPrologue(name).Concat(BuildAttachmentBody(contentGetter(), base64LineLength));
		}

		private static IEnumerable<string> BuildAttachmentPrologue(string name)
		{
			yield return BoundaryLine;
			yield return "Content-Type: application/octet-stream; file=" + name;
			yield return "Content-Transfer-Encoding: base64";
			yield return "Content-Disposition: attachment; filename=" + name;
			yield return string.Empty;
		}

		private static IEnumerable<string> BuildAttachmentBody(byte[] content, int base64LineLength)
		{
			var base64String = Convert.ToBase64String(content);
			// Cuts the base64 text into lines of at most base64LineLength characters, e.g. 200
			// characters at width 76 give 76, 76 and 48. Empty content gives no data lines, only
			// the trailing blank line.
			for (var i = 0; i < base64String.Length; )
			{
				var chunkLength = Math.Min(base64LineLength, base64String.Length - i);
				yield return base64String.Substring(i, chunkLength);
				i += chunkLength;
			}
			yield return string.Empty;
		}

		private static IEnumerable<string> BuildEpilogue()
		{
			// Closing delimiter, followed by a lone "." line and two blank lines.
			yield return BoundaryLine + "--";
			yield return ".";
			yield return string.Empty;
			yield return string.Empty;
		}

		private IEnumerable<string> BuildMimeSections(int base64LineLength)
		{
			// do not use any extensions methods that return a list
			// they won't work as expected
			return BuildPrologue().Concat(BuildBody()).Concat(BuildAttachments(base64LineLength).Concat(BuildEpilogue()));
		}

		private IEnumerable<string> BuildBody()
		{
			yield return BoundaryLine;
			yield return "Content-Type: text/html";
			yield return "Content-Transfer-Encoding: 7Bit";
			yield return string.Empty;
			// A null Body is written as an empty line, so the body part is still present.
			yield return Body ?? string.Empty;
			yield return string.Empty;
		}

		private IEnumerable<string> BuildAttachments(int base64LineLength)
		{
			return Attachments.SelectMany(attachment => BuildAttachment(attachment.Key, attachment.Value, base64LineLength));
		}
	}
}
