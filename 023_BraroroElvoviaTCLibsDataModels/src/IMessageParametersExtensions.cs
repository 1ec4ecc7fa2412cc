/*
 * Reads and edits the key/value parameter list carried by an IMessageParameters<T>. Lookups by key
 * return the first match using case-sensitive string equality, while adding, updating and removing
 * match keys case-insensitively through the private Equals comparer. Each adding method except
 * SetParameters first makes sure the Parameters list exists through CreateNewIfNull. New items are
 * built by CreateParameter, so the parameter type needs a public parameterless constructor.
 * Dictionary and tuple inputs pass through ToParameters, which drops entries whose value is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    public static class IMessageParametersExtensions {
        public static IEnumerable<Tuple<string, object>> ToTuples<TSource>(this IMessageParameters<TSource> source) where TSource : IParameter {
            return source.Parameters.Select(p => p.ToTuple());
        }

        public static IEnumerable<Tuple<TItem1, object>> ToTuples<TSource, TItem1>(
            this IMessageParameters<TSource> source, Func<string, TItem1> item1Selector) where TSource : IParameter {
            return source.Parameters.Select(p => p.ToTuple(item1Selector));
        }

        public static IEnumerable<Tuple<TItem1, TItem2>> ToTuples<TSource, TItem1, TItem2>(
            this IMessageParameters<TSource> source, Func<string, TItem1> item1Selector, Func<object, TItem2> item2Selector) where TSource : IParameter {
            return source.Parameters.Select(p => p.ToTuple(item1Selector, item2Selector));
        }

        public static IEnumerable<KeyValuePair<string, object>> ToKeyValuePairs<TSource>(this IMessageParameters<TSource> source) where TSource : IParameter {
            return source.Parameters.Select(p => p.ToKeyValuePair());
        }

        public static object GetParameterValue<TSource>(this IMessageParameters<TSource> source, string key) where TSource : IParameter {
            // Returns null when the key is missing, when the matching value is null, and when the
            // Parameters list itself is null.
            return source.Parameters?.FirstOrDefault(x => x.Key == key)?.Value;
        }

        public static TValue GetParameterValue<TSource, TValue>(this IMessageParameters<TSource> source, string key) where TSource : IParameter {
            // A missing key or null value returns default(TValue), for example 0 for int, so
            // absence and a stored zero look the same to the caller.
            var value = source.Parameters?.FirstOrDefault(x => x.Key == key)?.Value;
            if(value == null)
                return default;

            try {
                // ParseFrom does the conversion. Only InvalidCastException is rewrapped with the
                // offending value in its message, and other exceptions pass through unchanged.
                return (TValue)typeof(TValue).ParseFrom(value);
            } catch (InvalidCastException exception) {
                throw new InvalidCastException($"Invalid parameter type: {exception.Message} Value={value}. {exception.Message}");
            } 
        }

        /// <summary>
        /// Filters parameters excluding the given keys.
        /// Empty is returned if all parameters are ignored.
        /// </summary>
        public static List<TParameter> GetFilteredParameters<TParameter>(this IMessageParameters<TParameter> source, string[] keysToExclude) where TParameter : IParameter {
            // Matching against keysToExclude is case-sensitive, unlike RemoveParameter, and the
            // result is a new list, so changing it leaves the message's list untouched.
            return source.Parameters.Where(a => !keysToExclude.Contains(a.Key)).ToList();
        }

        public static TDestination GetParameters<TSource, TDestination>(this IMessageParameters<TSource> source) where TSource : IParameter {
            // Builds the destination through its parameterless constructor, then passes every
            // key/value tuple to SetPropertyValues.
            var destination = Activator.CreateInstance<TDestination>();
            destination.SetPropertyValues(source.ToTuples());
            return destination;
        }

        public static TSource GetParameter<TSource>(this IMessageParameters<TSource> source, string key) where TSource : IParameter {
            // A null list gives default(TSource), which is null for a class parameter type.
            if (source.Parameters == null)
                return default(TSource);
            return source.Parameters.FirstOrDefault(x => x.Key == key);
        }

        public static void SetParameters<TSource>(this IMessageParameters<TSource> source, IDictionary<string, object> values) where TSource : IParameter {
            // Replaces the whole list with a new one; unlike the other writers, it keeps entries
            // whose value is null.
            source.Parameters = values.Select(x => CreateParameter<TSource>(x.Key, x.Value)).ToList();
        }

        public static bool AddOrUpdateParameter<TSource>(this IMessageParameters<TSource> source, string key, object value) where TSource : IParameter {
            // The comparer passed is Equals, so "Speed" and "speed" count as the same key.
            return source.CreateNewIfNull().Parameters.AddOrUpdate(CreateParameter<TSource>(key, value), Equals);
        }

        public static void AddOrUpdateParameters<TSource>(this IMessageParameters<TSource> source, IDictionary<string, object> values) where TSource : IParameter {
            // Null-valued entries are dropped by ToParameters before the merge, so they neither
            // add nor change a parameter.
            source.CreateNewIfNull().Parameters.AddOrUpdate((IEnumerable<TSource>)values.ToParameters<TSource>(), Equals);
        }

        public static void AddOrUpdateParameters<TSource>(this IMessageParameters<TSource> source, params (string, object)[] values) where TSource : IParameter {
            source.CreateNewIfNull().Parameters.AddOrUpdate((IEnumerable<TSource>)values.ToParameters<TSource>(), Equals);
        }

        public static void AddOrUpdateParameters<TSource>(this IMessageParameters<TSource> source, IEnumerable<TSource> values) where TSource : IParameter {
            source.CreateNewIfNull().Parameters.AddOrUpdate((IEnumerable<TSource>)values, Equals);
        }

        public static void AddNonExistingParameters<TSource>(this IMessageParameters<TSource> source, IEnumerable<TSource> values) where TSource : IParameter {
            source.CreateNewIfNull().Parameters.AddNonExisting((IEnumerable<TSource>)values, Equals);
        }

        public static void AddNonExistingParameters<TSource>(this IMessageParameters<TSource> source, IDictionary<string, object> values) where TSource : IParameter {
            source.CreateNewIfNull().Parameters.AddNonExisting((IEnumerable<TSource>)values.ToParameters<TSource>(), Equals);
        }

        public static void RemoveParameter<TSource>(this IMessageParameters<TSource> source, string key) where TSource : IParameter {
            // Removes every entry whose key matches ignoring case, so both "Speed" and "speed" go;
            // a null list is left as it is.
            source.Parameters?.RemoveAll(
                p => String.Equals(p.Key, key, StringComparison.InvariantCultureIgnoreCase));
        }

        public static bool HasParameters<TSource>(this IMessageParameters<TSource> source) where TSource : IParameter {
            // Returns false for a null source, a null list or an empty list.
            return source != null && source.Parameters != null && source.Parameters.Count > 0;
        }

        /// <summary>
        /// Compares keys only, ignoring case under the invariant culture; values are not compared.
        /// </summary>
        private static bool Equals<TSource>(TSource x, TSource y) where TSource : IParameter {
            return String.Equals(x.Key, y.Key, StringComparison.InvariantCultureIgnoreCase);
        }

        private static TSource[] ToParameters<TSource>(this IDictionary<string, object> values) where TSource : IParameter {
            return values.Where(x => x.Value != null).Select(x => CreateParameter<TSource>(x.Key, x.Value)).ToArray();
        }

        private static TSource[] ToParameters<TSource>(this (string, object)[] values) where TSource : IParameter {
            return values.Where(x => x.Item2 != null).Select(x => CreateParameter<TSource>(x.Item1, x.Item2)).ToArray();
        }

        private static IMessageParameters<TSource> CreateNewIfNull<TSource>(this IMessageParameters<TSource> source) where TSource : IParameter {
            // Assigns only when the list is null, so an existing list, and any reference held to
            // it, is kept.
            source.Parameters ??= new List<TSource>();
            return source;
        }

        private static TSource CreateParameter<TSource>(string key, object value) where TSource : IParameter {
            // Activator.CreateInstance<TSource> needs a public parameterless constructor and
            // throws MissingMethodException otherwise.
            var parameter = Activator.CreateInstance<TSource>();
            parameter.Key = key;
            parameter.Value = value;
            return parameter;
        }
    }
}
