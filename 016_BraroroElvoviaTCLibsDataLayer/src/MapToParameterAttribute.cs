/*
 * Marks properties to be mapped to database parameters, and caches per type the public properties
 * that carry the mark.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    /// <summary>Indicates to map this to a database parameter</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class MapToParameterAttribute : Attribute
    {
        private static readonly ConcurrentDictionary<Type, IEnumerable<PropertyInfo>> typeDtoProperties = new ConcurrentDictionary<Type, IEnumerable<PropertyInfo>>();

        public static IEnumerable<PropertyInfo> GetProperties<T>()
        {
            return GetProperties(typeof(T));
        }

        public static IEnumerable<PropertyInfo> GetProperties(Type type)
        {
            // GetProperties() runs once per type when the entry is added, but the Where filter is
            // deferred and applied again each time the cached sequence is enumerated.
            return typeDtoProperties.GetOrAdd(type, _ => type.GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(MapToParameterAttribute))));
        }
    }
}
