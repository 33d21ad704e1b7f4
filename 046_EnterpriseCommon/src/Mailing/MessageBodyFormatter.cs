using System;

namespace Enterprise.Common.Mailing
{
	//.NET has severe issue with text message body: it escapes empty lines, so original line breaks are lost forever and messages are generated without any line breaks at all.
	//Bug is documented here:
	//https://connect.microsoft.com/VisualStudio/feedback/details/597560/net-4-smtpclient-using-5-character-handling-with-carriage-returns
	// WARNING: This bug affects only plain text emails. HTML code does not suffer from line breaks omission
	public static class MessageBodyFormatter
	{
		private const string MsOutlookMagicPrefix = "  ";
		/// <summary>
		/// Puts two spaces before the first line and after every Environment.NewLine. Only that
		/// exact sequence counts, so bare "\n" breaks get no prefix. A null body throws.
		/// </summary>
		public static string EnsureMsOutlookWillNotRemoveAnyLineBreaks(string messageBody)
		{
			// The idea of the magic: URL http://blogs.msdn.com/b/oldnewthing/archive/2008/03/28/8301024.aspx
			// every line gets a leading prefix, so that no line break is removed
			return MsOutlookMagicPrefix + messageBody.Replace(Environment.NewLine, Environment.NewLine + MsOutlookMagicPrefix);
		}
	}
}
