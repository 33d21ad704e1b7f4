/*
 * Gives a Dictionary the IDictionary interface with every operation run under one lock. The base
 * collection and the _synchronizedObject field are two casts of the same Dictionary, and
 * SynchronizedObject locks on the wrapped instance. Pair-level members from the base and key-level
 * members here therefore share one monitor. GetOrCreateValue and ExecuteIfKeyExists each do their
 * check and action in a single locked call.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.ExtensionAlgorithms;
using System;

namespace Enterprise.Common.Threading.SynchronizedCollections
{
	public class SynchronizedDictionary<TKey, TValue> : SynchronizedCollection<KeyValuePair<TKey, TValue>>,
	                                                    IDictionary<TKey, TValue>
	{
		private SynchronizedObject<IDictionary<TKey, TValue>> _synchronizedObject;

		public SynchronizedDictionary() : this(new SynchronizedObject<Dictionary<TKey, TValue>>(new Dictionary<TKey, TValue>()))
		{
		}

		/// <summary>
		/// Copies items into a new Dictionary. ToDictionary throws on a duplicate key, for example
		/// two pairs with the same key, and rejects a null sequence.
		/// </summary>
		public SynchronizedDictionary(IEnumerable<KeyValuePair<TKey, TValue>> items)
			: this(new SynchronizedObject<Dictionary<TKey, TValue>>(items.ToDictionary(item => item.Key, item => item.Value)))
		{
		}

		private SynchronizedDictionary(SynchronizedObject<Dictionary<TKey, TValue>> dictionary) :
			base(dictionary.Cast<ICollection<KeyValuePair<TKey, TValue>>>())
		{
			_synchronizedObject = dictionary.Cast<IDictionary<TKey, TValue>>();
		}

		#region Implementation of IDictionary<TKey,TValue>

		public bool ContainsKey(TKey key)
		{
			return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => dictionary.ContainsKey(key));
		}

		public void Add(TKey key, TValue value)
		{
			SynchronizedObject.ExecuteSynchronizedAction(delegate(IDictionary<TKey, TValue> dictionary) { dictionary.Add(key, value); });
		}

		public bool Remove(TKey key)
		{
			return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => dictionary.Remove(key));
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			TValue outValue = default(TValue);
			// An out parameter cannot be captured by a lambda, so the value goes through a local
			// and is copied out after the locked call returns.
			Boolean result = SynchronizedObject.ExecuteSynchronizedFunc(dictionary => dictionary.TryGetValue(key, out outValue));
			value = outValue;
			return result;
		}

		public TValue this[TKey key]
		{
			// Throws KeyNotFoundException for a missing key, as the underlying Dictionary does.
			get { return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => dictionary[key]); }
			set { SynchronizedObject.ExecuteSynchronizedAction(dictionary => dictionary[key] = value); }
		}

		public ICollection<TKey> Keys
		{
			// Returns a copy taken under the lock, so later edits to the dictionary do not show in
			// it.
			get { return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => new List<TKey>(dictionary.Keys)); }
		}

		public ICollection<TValue> Values
		{
			get { return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => new List<TValue>(dictionary.Values)); }
		}

		public SynchronizedObject<IDictionary<TKey, TValue>> SynchronizedObject
		{
			get { return _synchronizedObject; }
			private set { _synchronizedObject = value; }
		}

		#endregion

		public TValue GetOrCreateValue(TKey key, Func<TValue> valueCreator)
		{
			// The extension runs entirely inside the lock, so its lookup and any insertion it
			// makes are not interleaved with other members of this dictionary.
			return SynchronizedObject.ExecuteSynchronizedFunc(dictionary => dictionary.GetOrCreateValue(key, valueCreator));
		}

		public void ExecuteIfKeyExists(TKey key, Action<TValue> doIfKeyExists)
		{
			SynchronizedObject.ExecuteSynchronizedAction(
				dictionary =>
					{
						// The check and the callback share one lock, so the key cannot be removed
						// in between. doIfKeyExists runs while the lock is held and blocks other
						// threads until it returns.
						if (dictionary.ContainsKey(key))
							doIfKeyExists(dictionary[key]);
					});
		}
	}
}
