/*
 * Returns a new AntivirusScanner, so each call builds its own application context.
 */
using System.Linq.Expressions;

namespace Mailbox.Scanner
{
	public static class AntivirusScannerFactory
	{
		public static IAntivirusScanner CreateScanner()
		{
			return new AntivirusScanner();
		}
	}
}
