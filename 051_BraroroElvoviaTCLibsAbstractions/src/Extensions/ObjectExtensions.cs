using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Settles equality when either side is null or both are the same reference; null when
        /// the values themselves must be compared.
        /// </summary>
        public static bool? CompareNullEqual(object x, object y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return null;
        }

        /// <summary>
        /// Byte arrays are compared byte by byte, other values with Equals.
        /// </summary>
        public static bool AreEqual(this object x, object y)
            => x is byte[] bx && y is byte[] by ? bx.AreEqual(by) : CompareNullEqual(x, y) ?? x.Equals(y);

        public static byte[] SerializeBinary(this object value)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Copies the values of the properties source's type declares from source onto the target's
        /// writable properties of the same name; a null value leaves the target's own, and with
        /// ignoreErrors a value that cannot be set is skipped.
        /// </summary>
        public static void CopyPropertyValues<T>(this object target, T source, bool ignoreErrors = false)
        {
            var type = source.GetType();
            var properties = type.GetProperties().Concat(type.GetInterfaces().SelectMany(i => i.GetProperties()));
            foreach (var property in properties.Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var targetProperty = target.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
                if (targetProperty == null || !targetProperty.CanWrite || property.GetValue(source) == null) continue;
                try
                {
                    targetProperty.SetValue(target, property.GetValue(source));
                }
                catch (Exception) when (ignoreErrors)
                {
                }
            }
        }
    }
}
