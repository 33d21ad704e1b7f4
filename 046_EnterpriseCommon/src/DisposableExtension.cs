using System;

namespace Enterprise.Common {
	public static class DisposableExtension {
		/// <summary>
		/// Due to Microsoft:
		/// The "using" statement does not accept null values before VB 10. In VB 10, "using" does accept null values. It simply does not call Dispose on them.
		/// </summary>
		/// <param name="disposable">Object to dispose</param>
		public static void DisposeIfNotNull(this IDisposable disposable)
		{
			// Null is treated as nothing to dispose, which lets callers skip their own null check.
			if (disposable != null) {
				disposable.Dispose();
			}
		}
	}
}
