using System;
using System.Collections.Generic;

namespace Enterprise.Common.ExtensionAlgorithms {
	public static class MemoizeExtensionMethods {
		/// <summary>
		/// Memoizes specified function.
		/// We are not checking parameter of func for null intentionally - it could be "null"-key.
		/// </summary>
		/// <typeparam name="TKey">Function parameter type</typeparam>
		/// <typeparam name="TResult">Function return type</typeparam>
		/// <param name="func">Function to memorize</param>
		/// <returns>Memorized function</returns>
		public static Func<TKey, TResult> Memoize<TKey, TResult>(this Func<TKey, TResult> func)
		{
			Guard.CheckNotNull(func, "func");

			var cache = new Dictionary<TKey, TResult>();
			// Dictionary rejects a null key, so the result for a null key is kept separately.
			var hasNullKeyValue = false;
			var nullKeyValue = default(TResult);
			// The whole lookup runs under the guard, so func is evaluated inside it and calls on
			// the same key are serialised.
			var guard = new Threading.ConcurrenceGuard();

			return key =>
			{
				using (guard.Guard())
				{
					TResult value;
					// A null key is intended, as the comment above says, and is cached outside the dictionary.
					if (key == null)
					{
						if (!hasNullKeyValue)
						{
							nullKeyValue = func(key);
							hasNullKeyValue = true;
						}
						return nullKeyValue;
					}
					return cache.TryGetValue(key, out value) ? value : (cache[key] = func(key));
				}
			};
		}

		public static TValue GetValue<TKey, TValue>(this ConcurrentMemoizer<TKey, TValue> memoizer, TKey key, Func<TValue> valueCreator)
		{
			return memoizer.GetValue(key, _ => valueCreator());
		}

		public static Func<TKey, TResult> MemoizeConcurrent<TKey, TResult>(this Func<TKey, TResult> func)
		{
			Guard.CheckNotNull(func, "func");

			var memoizer = new ConcurrentMemoizer<TKey, TResult>();

			return key => memoizer.GetValue(key, func);
		}

		public static Func<T1, T2, TResult> Memoize<T1, T2, TResult>(this Func<T1, T2, TResult> func)
		{
			Guard.CheckNotNull(func, "func");

			// MakeFunc exists only to infer the anonymous type, so the pair of arguments becomes a
			// key compared by value.
			var mapper = MakeFunc(new { A1 = default(T1), A2 = default(T2) }, x => func(x.A1, x.A2));
			var m = mapper.Memoize();
			return (t1, t2) => m(new { A1 = t1, A2 = t2 });
		}

		static Func<T, TResult> MakeFunc<T, TResult>(T param, Func<T, TResult> func)
		{
			return func;
		}
	}
}
