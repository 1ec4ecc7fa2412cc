using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class TypeExtensions
    {
        private static Type Underlying(Type type) => Nullable.GetUnderlyingType(type) ?? type;

        public static bool IsDecimal(this Type type)
        {
            var t = Underlying(type);
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float);
        }

        /// <summary> Whether the type (or the type under a nullable) is an integral number type. </summary>
        public static bool IsInteger(this Type type)
        {
            var t = Underlying(type);
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)
                || t == typeof(uint) || t == typeof(ulong) || t == typeof(ushort) || t == typeof(sbyte);
        }

        /// <summary> Whether values of the type are written and parsed through a culture. </summary>
        public static bool IsRequiringCultureInfo(this Type type) => type.IsDecimal() || Underlying(type) == typeof(DateTime);
    }
}
