using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    /// <summary> The GetOrAdd / AddOrUpdate forms of ConcurrentDictionary, for any dictionary. </summary>
    public static class DictionaryExtensions
    {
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
    }
}
