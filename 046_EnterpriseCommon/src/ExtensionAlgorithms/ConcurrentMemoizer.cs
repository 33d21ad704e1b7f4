/*
 * Caches values per key by copy-on-write: a published dictionary is never modified, and a miss
 * copies the snapshot, adds the created value and replaces the field.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Common.ExtensionAlgorithms
{
  public class ConcurrentMemoizer<TKey, TValue>
  {
    private Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

    public TValue GetValue(TKey key, Func<TKey, TValue> valueCreator)
    {
      var dictionary = _dictionary;
      return dictionary.ContainsKey(key)
               ? dictionary[key]
               : (_dictionary =
                  new Dictionary<TKey, TValue>(dictionary){{key, valueCreator(key)}})[key];
    }
  }
}
