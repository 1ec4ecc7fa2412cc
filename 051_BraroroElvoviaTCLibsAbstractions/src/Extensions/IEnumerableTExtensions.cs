namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Dynamic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

    /// <summary>
    /// Extension helpers over IEnumerable&lt;T&gt;. Most members do not guard against a null source
    /// and let the underlying LINQ call throw.
    /// </summary>
    public static class IEnumerableTExtensions
    {
        public static Boolean IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            // Any() enumerates at most one element, so a lazy source is only started, not consumed
            // in full.
            return source == null || !source.Any();
        }

        /// <summary>
        /// Overload of System.Linq.ToDictionary to capture and throw the duplicate list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TElement"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <param name="elementSelector"></param>
        /// <param name="throwDuplicateValues"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public static Dictionary<TKey, TElement> ToDictionary<T, TKey, TElement>(
            this IEnumerable<T> source,
            Func<T, TKey> keySelector,
            Func<T, TElement> elementSelector,
            Boolean throwDuplicateValues)
        {
            // The catch below re-enumerates source, so a one-shot or side-effecting sequence may
            // report different duplicates than the ones that failed.
            try
            {
                // Passing a null comparer makes the dictionary use EqualityComparer<TKey>.Default.
                // A duplicate or null key throws ArgumentException (ArgumentNullException is a
                // subclass and is caught too).
                return source.ToDictionary(keySelector, elementSelector, null);
            }
            catch (ArgumentException ex)
            {
                if (throwDuplicateValues)
                {
                    // The new exception carries only the message. The original stack and inner
                    // exception are not kept, and the duplicate keys are joined with commas after
                    // "->".
                    throw new ArgumentException($"{ex.Message}->{String.Join(",", source.GetDuplicates(keySelector))}");
                }

                // A bare rethrow keeps the original stack trace when duplicates are not requested.
                throw;
            }
        }

        public static ConcurrentDictionary<TKey, TValue> ToConcurrentDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            // Duplicate keys make the ConcurrentDictionary constructor throw ArgumentException,
            // unlike TryAdd.
            return new ConcurrentDictionary<TKey, TValue>(source);
        }

        public static ConcurrentDictionary<TKey, TValue> ToConcurrentDictionary<TKey, TValue>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector)
        {
            // keySelector runs once per item while the dictionary is built. A duplicate key
            // throws.
            return new ConcurrentDictionary<TKey, TValue>(source.Select(v => new KeyValuePair<TKey, TValue>(keySelector(v), v)));
        }

        public static ConcurrentDictionary<TKey, TElement> ToConcurrentDictionary<TKey, TValue, TElement>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector, Func<TValue, TElement> elementSelector)
        {
            return new ConcurrentDictionary<TKey, TElement>(source.Select(v => new KeyValuePair<TKey, TElement>(keySelector(v), elementSelector(v))));
        }

        public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> source)
        {
            // Copying to an array first means later changes to source are not visible through the
            // returned collection.
            return new ReadOnlyCollection<T>(source.ToArray()); // impossible to resize after creation
        }

        public static ReadOnlyCollection<TResult> ToReadOnlyCollection<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return new ReadOnlyCollection<TResult>(source.Select(x => selector(x)).ToArray()); // impossible to resize after creation
        }

#if !NETCOREAPP2_0_OR_GREATER // System.Linq's ToHashSet has this same form: with both in scope, calls are ambiguous
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
        {
            return new HashSet<T>(source);
        }
#endif

        public static HashSet<TResult> ToHashSet<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return new HashSet<TResult>(source.Select(selector));
        }

        #region Iterate

        /// <summary>
        /// Copying to a list first lets action change the original collection without breaking
        /// enumeration. One failing item never stops the rest.
        /// </summary>
        public static void ForEachSafe<T>(this IEnumerable<T> source, Action<T> action, Action<Exception> exceptionHandler)
        {
            source
                .ToList() // create a list to copy the original container
                .ForEach(x =>
                {
                    try
                    {
                        action(x);
                    }
                    catch (Exception ex)
                    {
                        exceptionHandler(ex);
                    }
                });
        }

        /// <summary>
        /// Same as the previous overload, but the handler also receives the item that failed.
        /// </summary>
        public static void ForEachSafe<T>(this IEnumerable<T> source, Action<T> action, Action<T, Exception> exceptionHandler)
        {
            source
                .ToList() // create a list to copy the original container
                .ForEach(x =>
                {
                    try
                    {
                        action(x);
                    }
                    catch (Exception ex)
                    {
                        exceptionHandler(x, ex);
                    }
                });
        }

        /// <summary>
        /// IEnumerator.ForEach with index (https://stackoverflow.com/a/4671326)
        /// Usage:
        /// string[] fido = { "James", "John", "Jasmine", "Jennifer" };
        /// fido.LoopIndex().ForEach(x => WriteCons(x.item + " is number " + (x.index + 1)));
        /// </summary>
        public static IEnumerable<(T item, Int32 index)> LoopIndex<T>(this IEnumerable<T> source)
        {
            // index is zero-based and follows enumeration order.
            return source.Select((item, index) => (item, index));
        }

        #endregion Iterate

        #region Where

        /// <summary>
        /// Failing predicates are logged as errors and the item is dropped.
        /// </summary>
        public static IEnumerable<T> WhereSafe<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.WhereSafe(predicate, ex =>
            {
                Logger.Error(ex);
            });
        }

        /// <summary>
        /// Deferred: predicate and catchAction run only when the result is enumerated, and again on
        /// every enumeration. An item whose predicate throws is excluded.
        /// </summary>
        public static IEnumerable<T> WhereSafe<T>(this IEnumerable<T> source, Func<T, bool> predicate, Action<Exception> catchAction)
        {
            return source.Where(x =>
            {
                try
                {
                    return predicate(x);
                }
                catch (Exception ex)
                {
                    catchAction(ex);
                    return false;
                }
            });
        }

        #endregion Where

        #region Select

        /// <summary>
        /// Failed items are logged as warnings with the element type name and yield
        /// default(TResult).
        /// </summary>
        public static IEnumerable<TResult> SelectSafe<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return source.SelectSafe(selector, (T item, Exception ex) =>
            {
                Logger.Warn("object type: " + (typeof(T)).FullName, ex);
            });
        }

        /// <summary>
        /// Deferred. A throwing selector yields default(TResult) for that item, so the output keeps
        /// one entry per input and callers must expect nulls or zeros.
        /// </summary>
        public static IEnumerable<TResult> SelectSafe<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector, Action<T, Exception> catchAction)
        {
            return source.Select(item =>
            {
                try
                {
                    return selector(item);
                }
                catch (Exception ex)
                {
                    catchAction(item, ex);
                    return default(TResult);
                }
            });
        }

        /// <summary>
        /// Same as the previous overload with the catch arguments in reverse order. The distinct
        /// delegate types keep the two overloads apart.
        /// </summary>
        public static IEnumerable<TResult> SelectSafe<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector, Action<Exception, T> catchAction)
        {
            return source.Select(x =>
            {
                try
                {
                    return selector(x);
                }
                catch (Exception ex)
                {
                    catchAction(ex, x);
                    return default(TResult);
                }
            });
        }
        #endregion Select

        #region SelectMany

        public static IEnumerable<TResult> SelectManySafe<T, TResult>(this IEnumerable<T> source, Func<T, IEnumerable<TResult>> selector)
        {
            return source.SelectManySafe(selector, (item, ex) =>
            {
                Logger.Warn(ex);
            });
        }

        /// <summary>
        /// A failed selector yields null, and WhereNotNull removes it, so a throwing item
        /// contributes nothing instead of breaking SelectMany. Exceptions thrown while the inner
        /// sequences are enumerated are not caught.
        /// </summary>
        public static IEnumerable<TResult> SelectManySafe<T, TResult>(this IEnumerable<T> source, Func<T, IEnumerable<TResult>> selector, Action<T, Exception> catchAction)
        {
            return source
                .SelectSafe(x => selector(x), catchAction)
                .WhereNotNull()
                .SelectMany(x => x);
        }

        #endregion SelectMany

        /// <summary>
        /// The char is turned into a one-character string separator.
        /// </summary>
        public static String ToString<T>(this IEnumerable<T> source, Char separator)
        {
            return source.ToString($"{separator}");
        }

        /// <summary>
        /// A null or empty source gives String.Empty. Each item is formatted by interpolation, so
        /// null items become empty strings.
        /// </summary>
        public static String ToString<T>(this IEnumerable<T> source, String separator)
        {
            if (source != null && source.Any())
            {
                return String.Join(separator, source.Select(x => $"{x}"));
            }

            return String.Empty;
        }

        /// <summary>
        /// Each key is reported once, however many times it repeats. The result is deferred and
        /// re-enumerates source.
        /// </summary>
        public static IEnumerable<TKey> GetDuplicates<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return source
                .GroupBy(x => keySelector(x))
                .Where(x => x.Count() > 1)
                .Select(x => x.Key);
        }

        #region NotNullOrEmpty

        /// <summary>
        /// Check if the source is null or empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        public static IEnumerable<T> NotNullOrEmpty<T>(this IEnumerable<T> source)
        {
            // ValidationException is thrown for both null and empty sources.
            return source.NotNullOrEmpty("Source can't be null or empty");
        }

        /// <summary>
        /// Check if the source is null or empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        public static IEnumerable<T> NotNullOrEmpty<T>(this IEnumerable<T> source, String message)
        {
            // The message is wrapped in a lambda so only the Func overload does the checking.
            return source.NotNullOrEmpty(() => message);
        }

        /// <summary>
        /// Check if the source is null or empty with custom message
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        /// <exception cref="ValidationException"></exception>
        public static IEnumerable<T> NotNullOrEmpty<T>(this IEnumerable<T> source, Func<String> message)
        {
            // The message factory runs only on failure, so building the message costs nothing on
            // the success path.
            if (source == null || !source.Any()) { throw new ValidationException(message()); }
            return source;
        }

        public static IEnumerable<T> NotNullOrEmpty<T>(this IEnumerable<T> source, Func<Exception> nullException)
        {
            if (source != null && source.Any())
            {
                return source;
            }
            // The caller supplies the exception, so any exception type can be raised.
            throw nullException();
        }

        public static IEnumerable<T> NotNullOrEmpty<T>(this IEnumerable<T> source, Action nullAction)
        {
            if (source != null && source.Any())
            {
                return source;
            }

            // After the callback, an empty sequence is returned instead of null, so callers can
            // keep chaining.
            nullAction();
            return Enumerable.Empty<T>();
        }

        #endregion NotNullOrEmpty

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source)
        {
            // Object.Equals avoids a null reference on unconstrained T. Value types are never
            // removed.
            return source.Where(x => !Object.Equals(x, null));
        }

        #region Single

        /// <summary>
        /// SingleOrDefault with the error message of the inner exception
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public static T SingleOrDefault<T>(this IEnumerable<T> source, String message)
        {
            // SingleOrDefault throws only when more than one element exists. The rethrow prefixes
            // the caller's message but drops the original stack.
            try { return source.SingleOrDefault(); } catch (InvalidOperationException ex) { throw new InvalidOperationException($"{message}: {ex.Message}"); }
        }

        #endregion Single

        #region ForEach
        /// <summary>
        /// Executes the specified action for each element in the sequence and
        /// returns the source sequence.
        /// </summary>
        /// <typeparam name="T">The type of elements in the sequence.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <param name="action">Action to apply to each element from the source sequence.</param>
        /// <returns>The source sequence.</returns>
        public static IEnumerable<T> ForEachItem<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Eager, unlike Select. Returning the same source lets the chain continue, but a lazy
            // source will be enumerated again downstream.
            foreach (var item in source) { action(item); }
            return source;
        }
        #endregion

        #region Chunk

        /// <summary>
        /// Each pass re-skips from the start, so this is quadratic on lazy sources and
        /// re-enumerates source per chunk. chunksize must be positive: with zero or less, pos never
        /// advances and the loop never ends. Example: 5 items with size 2 give chunks of 2, 2 and
        /// 1.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> source, Int32 chunksize)
        {
            var pos = 0;
            while (source.Skip(pos).Any())
            {
                // The chunk is deferred, so it reflects source as it is when the chunk is
                // enumerated.
                yield return source.Skip(pos).Take(chunksize);
                pos += chunksize;
            }
        }

        #endregion Chunk

        #region Synchronize

        public static (Int32 insert, Int32 update, Int32 remove, Int32 equal) Synchronize<TValue, TKey>(this IEnumerable<TValue> source, IEnumerable<TValue> sourceOrigin, Func<TValue, TKey> getKey, Action<TValue> insert, Action<TValue, TValue, object, object> update, Action<TValue> remove)
        {
            // The default hash is the binary serialization of each value, so values must be
            // serializable by SerializeBinary.
            return source.Synchronize(sourceOrigin, getKey, (TValue x) => x.SerializeBinary(), insert, update, remove);
        }

        public static (Int32 insert, Int32 update, Int32 remove, Int32 equal) Synchronize<TValue, TKey>(this IEnumerable<TValue> source, IEnumerable<TValue> sourceOrigin, Func<TValue, TKey> getKey, Action<TValue> insert, Action<TValue, TValue> update, Action<TValue> remove)
        {
            return source.Synchronize(sourceOrigin, getKey, (TValue x) => x.SerializeBinary(), insert, (x,y,hashX,hashY) => update(x, y), remove);
        }

        /// <summary>
        /// source is the current state and sourceOrigin the desired state. Keys missing from source
        /// are inserted, changed hashes are updated, and keys left only in source are removed.
        /// Duplicate keys in source make ToDictionary throw before any callback runs.
        /// </summary>
        public static (Int32 insert, Int32 update, Int32 remove, Int32 equal) Synchronize<TValue, TKey>(this IEnumerable<TValue> source, IEnumerable<TValue> sourceOrigin, Func<TValue, TKey> getKey, Func<TValue, object> getHash, Action<TValue> insert, Action<TValue, TValue, object, object> update, Action<TValue> remove)
        {
            var sourceMap = source.ToDictionary(x => getKey(x), x => (obj: x, hash: getHash(x)));

            var insertCounter = 0;
            var updateCounter = 0;
            var removeCounter = 0;
            var equalCounter = 0;

            foreach (var valueOrigin in sourceOrigin)
            {
                var valueOriginHash = getHash(valueOrigin);

                var key = getKey(valueOrigin);

                // A key repeated in sourceOrigin after a match has already been removed from
                // sourceMap, so it is reported as an insert.
                if (!sourceMap.TryGetValue(key, out var valueX))
                {
                    //insert
                    insert(valueOrigin);
                    insertCounter++;
                }
                else if (!valueOriginHash.AreEqual(valueX.hash))
                {
                    //update
                    update(valueOrigin, valueX.obj, valueOriginHash, valueX.hash);
                    updateCounter++;

                    // Matched keys leave the map, so only unmatched source items remain for
                    // removal.
                    sourceMap.Remove(key);
                }
                else
                {
                    sourceMap.Remove(key);
                    equalCounter++;
                }
            }

            // remove
            removeCounter = sourceMap.Count;
            // This iterates the private map, so remove may safely change the caller's source
            // collection.
            foreach (var valueOrigin in sourceMap)
            {
                remove(valueOrigin.Value.obj);
            }

            return (insertCounter, updateCounter, removeCounter, equalCounter);
        }
        #endregion Synchronize

        #region ToString

        /// <summary>
        /// Sums each counter across several synchronization results into one log line.
        /// </summary>
        public static string ToStringLog(this IEnumerable<(Int32 insert, Int32 update, Int32 remove, Int32 equal)> value)
        {
            return $"Insert:{value.Sum(a => a.insert)} " +
                   $"Update:{value.Sum(a => a.update)} " + 
                   $"Remove:{value.Sum(a => a.remove)} " +
                   $"Equal:{value.Sum(a => a.equal)} ";
        }

        public static string ToStringLog(this (Int32 insert, Int32 update, Int32 remove, Int32 equal) value)
        {
            return $"Insert:{value.insert} " +
                   $"Update:{value.update} " +
                   $"Remove:{value.remove} " +
                   $"Equal:{value.equal} ";
        }
        #endregion ToString
    }
}
