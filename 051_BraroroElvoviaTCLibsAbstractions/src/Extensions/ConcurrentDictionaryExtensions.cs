/*
 * Shorthand overloads over ConcurrentDictionary that overwrite, remove or read a key without
 * update delegates or out values.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Collections.Concurrent;

	public static class ConcurrentDictionaryExtensions
	{
		public static TValue AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> source, TKey key, TValue value)
		{
			return source.AddOrUpdate(key, value, (updateKey, oldValue) => value);
		}

		public static bool TryRemove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> source, TKey key)
		{
			return source.TryRemove(key, out _);
		}

		/// <summary>
		/// A missing key yields default(TValue), which cannot be told apart from a stored 0 or
		/// null.
		/// </summary>
		public static TValue GetOrDefault<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> source, TKey key)
		{
			source.TryGetValue(key, out var value);

			return value;
		}
	}
}
