namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Dictionary helpers, among them the GetOrAdd / AddOrUpdate forms of ConcurrentDictionary for any
	/// dictionary, used by the memory storage caches (010, 007).
	/// </summary>
	public static class IDictionaryExtensions
	{
		/// <summary>
		/// A missing key yields default(TValue).
		/// </summary>
		public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key)
		{
			source.TryGetValue(key, out var value);

			return value;
		}

		/// <summary>
		/// Swaps keys and values; two keys sharing one value make it throw.
		/// </summary>
		public static IDictionary<TValue, TKey> Invert<TKey, TValue>(this IDictionary<TKey, TValue> source)
		{
			return source.ToDictionary(p => p.Value, p => p.Key);
		}

		public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, Func<TKey, TValue> valueFactory)
		{
			if (!source.TryGetValue(key, out var value))
			{
				value = valueFactory(key);
				source.Add(key, value);
			}

			return value;
		}

		public static TValue AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, Func<TKey, TValue> addValueFactory, Func<TKey, TValue, TValue> updateValueFactory)
		{
			var value = source.TryGetValue(key, out var oldValue) ? updateValueFactory(key, oldValue) : addValueFactory(key);
			source[key] = value;
			return value;
		}

		public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value)
		{
			source[key] = value;
		}

		/// <summary>
		/// Adds the value built by valueFactory only when the key is missing; the factory runs
		/// under a lock on the dictionary, and an exception from it leaves the key out.
		/// </summary>
		public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, Func<TValue> valueFactory)
		{
			lock (source)
			{
				if (source.ContainsKey(key))
				{
					return false;
				}

				source.Add(key, valueFactory());
				return true;
			}
		}

		/// <summary>
		/// Pairs keys and values by position.
		/// </summary>
		public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this Tuple<IEnumerable<TKey>, IEnumerable<TValue>> source)
		{
			return source.Item1.Zip(source.Item2, (k, v) => new KeyValuePair<TKey, TValue>(k, v)).ToDictionary(x => x.Key, x => x.Value);
		}
	}
}
