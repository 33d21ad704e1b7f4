/*
 * Keeps the engine's trusted-process list in step with this collection: each insert or removal
 * calls the native engine first and changes the list only when that call returns zero.
 */
using System.Collections.ObjectModel;
using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Коллекция процессов, являющихся доверенными.
	/// </summary>
	internal class TrustedProcessCollection : Collection<TrustedProcess>
	{
		private readonly INativeAntivirus _nativeAntivirus;

		public TrustedProcessCollection(INativeAntivirus nativeAntivirus)
		{
			_nativeAntivirus = Guard.GetNotNull(nativeAntivirus, "nativeAntivirus");
		}

		protected override void InsertItem(int index, TrustedProcess item)
		{
			// TrustedProcess does not override equality, so only the same instance is skipped as a
			// duplicate.
			if (Contains(item))
			{
				return;
			}

			Utilities.CheckOk(_nativeAntivirus.AddTrustedProcess(item.ImagePath, item.TrustOptions, System.IntPtr.Zero));
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			Utilities.CheckOk(_nativeAntivirus.RemoveTrustedProcess(Items[index].ImagePath));
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			// Removes entries one at a time so the engine is told about each.
			while (Count > 0)
			{
				RemoveItem(0);
			}

			base.ClearItems();
		}
	}
}
