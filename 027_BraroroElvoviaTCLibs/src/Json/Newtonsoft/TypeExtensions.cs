/*
 * Decides whether a target type should be read from a JSON array, by matching arrays and a fixed
 * set of generic collection types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Json.Newtonsoft
{
    internal static class TypeExtensions
    {
        internal static bool IsJArray(this Type type)
        {
            // Arrays match directly; the rest match when the type or one of its base classes is
            // built from one of these generic definitions, so a class deriving from List<Foo>
            // counts while Dictionary<K,V> does not.
            return type.IsArray || type.IsGenericType(typeof(List<>)) || type.IsGenericType(typeof(IEnumerable<>))
                || type.IsGenericType(typeof(IList<>)) || type.IsGenericType(typeof(ICollection<>))
                || type.IsGenericType(typeof(IReadOnlyList<>)) || type.IsGenericType(typeof(IReadOnlyCollection<>));
        }

        private static bool IsGenericType(this Type type, Type genericType)
        {
            while (type != null)
            {
                // Comparing generic definitions lets List<int> and List<string> both match
                // typeof(List<>).
                if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
                {
                    return true;
                }
                // Interfaces have no base type, so only the listed collection interfaces themselves
                // match, not types that implement them.
                type = type.BaseType;
            }

            return false;
        }
    }
}
