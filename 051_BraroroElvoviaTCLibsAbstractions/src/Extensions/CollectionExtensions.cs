using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                source.Add(item);
            }
        }

        /// <summary>
        /// Adds the value when absent; false when it was already there.
        /// </summary>
        public static bool TryAdd<T>(this HashSet<T> source, T value)
        {
            return source.Add(value);
        }
    }
}
