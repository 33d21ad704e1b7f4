/*
 * Keeps a one-to-one map from source values to target values in a dictionary, refuses a second
 * source for a target that is already mapped, and looks up in either direction. Forward lookups go
 * through the dictionary key, while backward lookups scan every pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Common.Helpers
{
	public class OneToOneMapper<TSource, TTarget> : IEnumerable<KeyValuePair<TSource, TTarget>>
	{
		private readonly Dictionary<TSource, TTarget> _mapping = new Dictionary<TSource, TTarget>();

		public OneToOneMapper()
		{
		}

		public OneToOneMapper(IEnumerable<KeyValuePair<TSource, TTarget>> mappingData)
		{
			AdvancedGuard.CheckValuesNotNull(mappingData);
			// Pairs are added in order through DefineMapping, so a duplicate source or target
			// stops construction with an exception.
			foreach (var pair in mappingData)
			{
				DefineMapping(pair.Key, pair.Value);
			}
		}

		public IEnumerator<KeyValuePair<TSource, TTarget>> GetEnumerator()
		{
			return _mapping.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _mapping.GetEnumerator();
		}

		public void Add(TSource source, TTarget target)
		{
			DefineMapping(source, target);
		}

		public OneToOneMapper<TSource, TTarget> DefineMapping(TSource source, TTarget target)
		{
			// Target uniqueness is checked by a linear scan, and a duplicate source is rejected by
			// Dictionary.Add with ArgumentException. Example: after (1, "a"), adding (2, "a")
			// throws InvalidOperationException.
			if (_mapping.ContainsValue(target))
			{
				throw new InvalidOperationException(string.Format("Mapping for {0} is already defined.", target));
			}

			_mapping.Add(source, target);
			return this;
		}

		public TTarget Map(TSource source)
		{
			// Throws KeyNotFoundException when source has no mapping; the overload with a default
			// value avoids that.
			return _mapping[source];
		}

		public TTarget Map(TSource source, TTarget defaultValue)
		{
			return ContainsMapFor(source) ? _mapping[source] : defaultValue;
		}

		public TSource MapBackward(TTarget source)
		{
			// Linear scan over all pairs; First throws InvalidOperationException when no pair has
			// this target.
			return _mapping.First(pair => pair.Value.Equals(source)).Key;
		}

		public bool ContainsMapFor(TSource source)
		{
			return _mapping.ContainsKey(source);
		}

		public bool ContainsBackwardMapFor(TTarget source)
		{
			return _mapping.ContainsValue(source);
		}
	}
}
