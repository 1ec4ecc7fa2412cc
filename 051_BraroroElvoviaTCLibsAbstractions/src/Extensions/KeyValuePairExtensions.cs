/*
 * Copies key/value pairs into a new Dictionary keyed by each Key; a repeated key makes
 * ToDictionary throw ArgumentException.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class KeyValuePairExtensions
    {
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            return source.ToDictionary(x => x.Key, x => x.Value);
        }
    }
}
