using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    /// <summary>
    /// ISampleList extensions.
    /// </summary>
    public static class ISampleListExtensions {
        /// <summary>
        /// Returns first occurence of sample with matched type.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="type">The sample type id.</param>
        /// <returns>Returns first occurence of sample with matched type.</returns>
        public static Sample GetSample(this ISampleList source, SampleType type) {
            // Returns null when Samples is null or no sample matches; samples with a null Type
            // never match.
            return source.Samples?.FirstOrDefault(s => s.Type?.Type == type);
        }

        /// <summary>
        /// Returns first sample's value with matched type.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="type">The sample type.</param>
        /// <returns>Returns first sample's value with matched type.</returns>
        public static object GetSampleValue(this ISampleList source, SampleType type) {
            return source.GetSampleValue<object>(type);
        }

        /// <summary>
        /// Returns first sample's value with matched type.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="type">The sample type.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>Returns first sample's value with matched type.</returns>
        public static object GetSampleValue(this ISampleList source, SampleType type, object defaultValue) {
            return source.GetSampleValue<object>(type, defaultValue);
        }

        /// <summary>
        /// Returns first sample's value with matched type.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="type">The sample type.</param>
        /// <returns>Returns first sample's value with matched type.</returns>
        public static T GetSampleValue<T>(this ISampleList source, SampleType type) {
            return source.GetSampleValue(type, default(T));
        }

        /// <summary>
        /// Returns first sample's value with matched type. 
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="type">The sample type.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>Returns first sample's value with matched type.</returns>
        public static T GetSampleValue<T>(this ISampleList source, SampleType type, T defaultValue) {
            // Unlike GetSample, this throws when Samples is null. A missing sample or null value
            // returns defaultValue; otherwise the stored value is converted from its runtime type
            // to T.
            var value = source.Samples.FirstOrDefault(x => x.Type?.Type == type)?.Value;
            if (value == null)
                return defaultValue;
            return (T) value.GetType().GetConverter(typeof(T))(value);
        }

        /// <summary>
        /// Returns the lowest SampleTime from samples.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>Returns the lowest SampleTime from samples.</returns>
        public static DateTime GetSampleTime(this ISampleList source) {
            // Skips invalid sample times; with no samples or no valid time the result is
            // default(DateTime), not an exception.
            return source.Samples.Select(x => x.SampleTime).DefaultIfEmpty().Where(x => x.IsValid()).DefaultIfEmpty().Min();
        }

        /// <summary>
        /// Returns the lowest sample Period.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="def">The default value.</param>
        /// <returns>Returns the lowest sample Period.</returns>
        public static Int32 GetPeriod(this ISampleList source, Int32 def = 0) {
            // Zero and negative periods are ignored; with none left, def is returned. Periods 60,
            // 0 and 30 give 30.
            return source.Samples.Select(x => x.Period).Where(x => x > 0).DefaultIfEmpty(def).Min();
        }

        /// <summary>
        /// Returns the lowest sample Accuracy.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>Returns the lowest sample Accuracy.</returns>
        public static double? GetAccuracy(this ISampleList source) {
            // Null and zero accuracies are ignored and the smallest of the rest is returned; with
            // none left the result is 0, not null. Accuracies null, 0 and 2.5 give 2.5.
            return source.Samples.Select(x => x.Accuracy).Where(x => x.HasValue).DefaultIfEmpty().Where(x => x != 0).DefaultIfEmpty(0).Min();
        }

        /// <summary>
        /// Returns the lowest sample origin.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>Returns the lowest sample origin.</returns>
        public static DataSourceType GetDataSourceType(this ISampleList source) {
            // Samples without Origin count as DataSourceType.None; an empty list gives the enum
            // default.
            return source.Samples.Select(x => x.Origin?.Type ?? DataSourceType.None).DefaultIfEmpty().Min();
        }
    }
}
