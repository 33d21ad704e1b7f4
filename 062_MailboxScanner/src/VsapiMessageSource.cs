using InterceptorContext;

namespace Mailbox.Scanner
{
	public sealed class VsapiMessageSource : IMessageSource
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
	}
}
