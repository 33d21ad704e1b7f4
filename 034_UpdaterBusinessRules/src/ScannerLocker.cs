/*
 * Holds an IScanner locked for its lifetime: the constructor calls Lock and Dispose calls Unlock.
 */
using System;
using Updater.BusinessRules.Interfaces;

namespace Updater.BusinessRules
{
	internal class ScannerLocker : IDisposable
	{
		private readonly IScanner _scanner;

		public ScannerLocker(IScanner scanner)
		{
			_scanner = scanner;
			_scanner.Lock();
		}

		public void Dispose()
		{
			_scanner.Unlock();
		}
	}
}
