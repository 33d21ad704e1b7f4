/*
 * Orders values by where they first appear in a given sequence, using the supplied equality
 * comparer both for the equality check and for matching.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

#endregion

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
	public class ComparerBasedOnPositionInSequence<T> : IComparer<T>
	{
		private readonly IEnumerable<T> _sequence;
		private readonly IEqualityComparer<T> _equalityComparer;

		public ComparerBasedOnPositionInSequence(IEnumerable<T> sequence)
			: this(sequence, EqualityComparer<T>.Default)
		{ }

		public ComparerBasedOnPositionInSequence(IEnumerable<T> sequence, IEqualityComparer<T> equalityComparer)
		{
			AdvancedGuard.CheckValuesNotNull(sequence, equalityComparer);

			_sequence = sequence;
			_equalityComparer = equalityComparer;
		}

		#region Implementation of IComparer<T>

		public int Compare(T x, T y)
		{
			// Example: with the sequence B, A, C, Compare(A, C) skips B and returns -1 at A. The
			// sequence is walked on each call, and First throws if neither value appears in it.
			return _equalityComparer.Equals(x, y)
				       ? 0
				       : _sequence.Select(item => new
					       {
						       item, result = CalculateResultForPair(item, x, y)
					       })
					                           .Where(e => e.result != 0)
					                           .Select(e => e.result)
					                           .First();
		}

		private int CalculateResultForPair(T item, T x, T y)
		{
			// Whichever of x or y an item matches first decides the sign.
			return _equalityComparer.Equals(item, x)
				       ? -1
				       : _equalityComparer.Equals(item, y)
					         ? 1
					         : 0;
		}

		#endregion
	}
}
