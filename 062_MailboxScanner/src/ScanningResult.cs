/*
 * Pairs a verdict with a virus description for the host. ToString prints a null VirusInfo as
 * #NULL# in log text.
 */
using System.Globalization;

namespace Mailbox.Scanner
{
	public struct ScanningResult
	{
        public VsapiScannerVerdict ScannerVerdict { get; set; }
		public string VirusInfo { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "ScanningResult(ScannerVerdict={0}, VirusInfo={1})", ScannerVerdict, VirusInfo ?? "#NULL#");
        }
	}
}
