using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Licensing;

namespace Enterprise.Licensing
{
	/// <summary>
	/// Converter to bridge application configuration with a datasource on a stream based licensing settings.
	/// </summary>
	/// <remarks>
	/// Non thread safe.
	/// </remarks>
	public class Stream2SubsetBridge : Stream2SubsetBridgeBase
	{
		public Stream2SubsetBridge(IComponentLogger logger)
            : base(logger)
		{}

		/// <summary>
		/// Class which saves subset to its persistent datasource.
		/// </summary>
		public ISubsetSaver SubsetSaver
		{
			get;
			set;
		}

		#region Overrides StreamFilter

		public override void Flush()
		{
			var subset = Guard.GetNotNull(Subset, () => new InvalidOperationException("Subset not set"));
			var newData = Stream.ToArray();
			// Unchanged content leads to no save, so flushing without edits does not write the
			// subset.
			var dataIsEqual = ArraysAreEqual(newData, subset.RawData.ToArray());
			if (!dataIsEqual)
			{
				// The subset's raw data changes before the saver is checked, so a missing saver
				// throws after the subset has already been changed.
				subset.RawData.ReplaceContentWithRange(newData);
				var subsetSaverNotNull = Guard.GetNotNull(SubsetSaver, () => new InvalidOperationException("SubsetSaver not set"));
				subsetSaverNotNull.TrySave(Logger);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                // Disposes the stream before the base runs, so the base must not use it during
                // disposal.
                Stream.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		private static bool ArraysAreEqual(byte[] first, byte[] second)
		{
			// Arrays of different lengths differ at once; equal-length arrays are compared byte by
			// byte.
			if (first.Length != second.Length)
				return false;
			for (var i = 0; i < first.Length; i++)
			{
				if (first[i] != second[i])
					return false;
			}
			return true;
		}
	}
}
