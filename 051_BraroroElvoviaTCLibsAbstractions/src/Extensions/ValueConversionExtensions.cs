using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class ValueConversionExtensions
    {
        /// <summary> Converts a value (often text) to the given type; enums parse by name or number. </summary>
        public static object ParseFrom(this Type type, object value)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;

            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsEnum)
                return value is string name ? Enum.Parse(target, name, true) : Enum.ToObject(target, value);
            if (value is string text)
                return TypeDescriptor.GetConverter(target).ConvertFromInvariantString(text);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary> A function converting values of the source type to the target type. </summary>
        public static Func<object, object> GetConverter(this Type source, Type target)
        {
            if (target.IsAssignableFrom(source))
                return value => value;
            return value => target.ParseFrom(value);
        }

        /// <summary> Sets each named public property to its value, converted to the property's type; unknown names are skipped. </summary>
        public static void SetPropertyValues(this object target, IEnumerable<Tuple<string, object>> values)
        {
            foreach (var (name, value) in values)
            {
                var property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite)
                    property.SetValue(target, property.PropertyType.ParseFrom(value));
            }
        }

        /// <summary> A hash combined from the given values. </summary>
        public static int GetHashCode(this object source, params object[] values)
        {
            var hash = new HashCode();
            foreach (var value in values)
                hash.Add(value);
            return hash.ToHashCode();
        }
    }
}
