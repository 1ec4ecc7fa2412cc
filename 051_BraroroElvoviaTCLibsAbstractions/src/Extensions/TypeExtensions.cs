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

        /// <summary> Whether values of the type are written and parsed through a culture. </summary>
        public static bool IsRequiringCultureInfo(this Type type) => type.IsDecimal() || Underlying(type) == typeof(DateTime);
    }
}
