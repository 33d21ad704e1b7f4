/*
 * Records the handler's decision. Block sets VirusPresent and Delete sets DeleteMessage. A source
 * the handler never touches keeps the enum default, NoVirus.
 */
using System;
using InterceptorContext;

namespace Mailbox.Scanner
{
	public sealed class VsapiMessageSource : IMessageSource, IDisposable
	{
		public VsapiScannerVerdict Verdict { get; set; }

		public void Block()
		{
			Verdict = VsapiScannerVerdict.VirusPresent;
		}

		public void Delete()
		{
			Verdict = VsapiScannerVerdict.DeleteMessage;
		}

		public void Dispose()
		{
		}
	}
}
