/*
 * Helpers that add or replace items in an IList<T> in place, matching items either by the list's
 * own IndexOf equality or by a caller comparer. FindIndex feeds the comparer-based AddOrUpdate and
 * AddNonExisting, the batch overloads call the single-item ones per element, and Synchronize
 * applies IEnumerableTExtensions.Synchronize directly to the list.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

    public static class IListTExtensions
    {
        /// <summary>
        /// Search an item by using our own comparison and return the index found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="value"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        public static Int32? FindIndex<T>(this IList<T> source, T value, Func<T, T, Boolean> comparer)
        {
            // A null list gives null, the same as "not found".
            if (source == null) { return null; }

            Int32? result = null;
            // The loop stops at the first index where the comparer returns true, so the earliest
            // match wins; the comparer gets value first and the list item second.
            for (var i = 0; result == null && i < source.Count(); i++)
            {
                result = comparer(value, source[i]) ? i : new Int32?(); 
            }

            return result;
        }

        /// <summary>
        /// Add the item into the List (IList), Is you already have one in the set then update with this one.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="value"></param>
        public static Boolean AddOrUpdate<T>(this IList<T> source, T value)
        {
            if (source == null) { return false; }

            // IndexOf uses the list's own equality, so an "update" replaces an item that is
            // already equal with the new instance.
            var index = source.IndexOf(value);
            if (index == -1)
            {
                source.Add(value);
            }
            else
            {
                source[index] = value;
            }
            
            // Returns true only when the value was appended, false when it replaced an item or the
            // list was null.
            return index == -1;
        }

        public static Boolean AddOrUpdate<T>(this IList<T> source, T value, Func<T, T, Boolean> comparer)
        {
            if (source == null) { return false; }

            // The first comparer match is replaced; later matches stay as they are.
            var index = source.FindIndex(value, comparer);
            if (index == null)
            {
                source.Add(value);
            }
            else
            {
                source[index.Value] = value;
            }



            return index == null;
        }

        public static void AddOrUpdate<T>(this IList<T> source, IEnumerable<T> values)
        {
            // A null values does nothing. Copying values to a list first means passing the target
            // list as values does not break enumeration while items are added.
            values?
                .ToList()
                .ForEach(x => source.AddOrUpdate(x));
        }

        public static void AddOrUpdate<T>(this IList<T> source, IEnumerable<T> values, Func<T, T, Boolean> comparer)
        {
            values?
                .ToList()
                .ForEach(x => source.AddOrUpdate(x, comparer));
        }

        public static Boolean AddNonExisting<T>(this IList<T> source, T value, Func<T, T, Boolean> comparer)
        {
            if (source == null) { return false; }

            // Existing matches are left untouched, unlike AddOrUpdate.
            var index = source.FindIndex(value, comparer);
            if (index == null)
            {
                source.Add(value);
            }

            return index == null;
        }

        public static void AddNonExisting<T>(this IList<T> source, IEnumerable<T> values, Func<T, T, Boolean> comparer)
        {
            values?
                .ToList()
                .ForEach(x => source.AddNonExisting(x, comparer));
        }

        public static (Int32 insert, Int32 update, Int32 remove, Int32 equal) Synchronize<TValue, TKey>(this IList<TValue> source, IEnumerable<TValue> sourceOrigin, Func<TValue, TKey> getKey)
        {
            // Uses the overload that hashes by binary serialization. Inserts append to the list,
            // updates put the desired item at the position of the current one found by IndexOf,
            // and removals call Remove on the list.
            return IEnumerableTExtensions.Synchronize(source, sourceOrigin, getKey, x => source.Add(x), (x, y) => source[source.IndexOf(y)] = x, x => source.Remove(x));
        }
    }
}
