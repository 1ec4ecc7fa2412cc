using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    /// <summary>
    /// IParameter extensions.
    /// </summary>
    public static class IParameterExtensions {
        /// <summary>
        /// Returns Tuple equivalent of IParameter type.
        /// First Tuple item contains Key of IParameter.
        /// Second Tuple item contains Value of IParameter.
        /// </summary>
        /// <param name="value">The <see cref="IParameter"/> instance.</param>
        /// <returns>Returns Tuple equivalent of IParameter type.</returns>
        public static Tuple<string, object> ToTuple(this IParameter value) {
            // Key and Value are copied as they stand; null Key or Value gives null items.
            return new Tuple<string, object>(value.Key, value.Value);
        }

        /// <summary>
        /// Returns Tuple equivalent of IParameter type.
        /// First Tuple item contains Key of IParameter.
        /// Second Tuple item contains Value of IParameter.
        /// </summary>
        /// <param name="value">The <see cref="IParameter"/> instance.</param>
        /// <param name="item1Selector">The selector for first Tuple item.</param>
        /// <returns>Returns Tuple equivalent of IParameter type.</returns>
        public static Tuple<TItem1, object> ToTuple<TItem1>(this IParameter value, Func<string, TItem1> item1Selector) {
            // The selector maps the key, for example to an enum or a normalised name; the value
            // passes through unchanged.
            return new Tuple<TItem1, object>(item1Selector(value.Key), value.Value);
        }

        /// <summary>
        /// Returns Tuple equivalent of IParameter type.
        /// First Tuple item contains Key of IParameter.
        /// Second Tuple item contains Value of IParameter.
        /// </summary>
        /// <param name="value">The <see cref="IParameter"/> instance.</param>
        /// <param name="item1Selector">The selector for first Tuple item.</param>
        /// <param name="item2Selector">The selector for second Tuple item.</param>
        /// <returns>Returns Tuple equivalent of IParameter type.</returns>
        public static Tuple<TItem1, TItem2> ToTuple<TItem1, TItem2>(this IParameter value, Func<string, TItem1> item1Selector, Func<object, TItem2> item2Selector) {
            // Both selectors run once per call, key first and then value.
            return new Tuple<TItem1, TItem2>(item1Selector(value.Key), item2Selector(value.Value));
        }

        /// <summary>
        /// Returns KeyValuePair type equivalent of IParameter type.
        /// </summary>
        /// <param name="value">The <see cref="IParameter"/> instance.</param>
        /// <returns>Returns KeyValuePair type equivalent of IParameter type</returns>
        public static KeyValuePair<string, object> ToKeyValuePair(this IParameter value) {
            // Same pairing as ToTuple but as KeyValuePair, for dictionary style consumers.
            return new KeyValuePair<string, object>(value.Key, value.Value);
        }
    }
}
