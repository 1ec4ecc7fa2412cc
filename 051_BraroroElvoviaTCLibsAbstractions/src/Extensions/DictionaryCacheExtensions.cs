namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Dictionary, set and tuple helpers used by the memory storage caches (010, 007).
	/// </summary>
	public static class DictionaryCacheExtensions
	{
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

		public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value)
		{
			source[key] = value;
		}

		/// <summary>
		/// Adds the value when absent; false when it was already there.
		/// </summary>
		public static bool TryAdd<T>(this HashSet<T> source, T value)
		{
			return source.Add(value);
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
