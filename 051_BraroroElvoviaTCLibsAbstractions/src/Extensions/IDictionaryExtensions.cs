namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Collections.Generic;
	using System.Linq;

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
	}
}
