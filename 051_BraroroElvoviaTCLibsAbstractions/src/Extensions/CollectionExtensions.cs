using System.Collections.Generic;
using System.Linq;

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

        /// <summary> Splits the sequence into batches of at most <paramref name="size"/> items. </summary>
        public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int size) => Enumerable.Chunk(source, size);
    }
}
