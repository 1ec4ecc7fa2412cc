using System;
using System.Data;
using System.Linq;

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

        /// <summary>
        /// An empty table with one column per readable public property of the type, named after it,
        /// the shape the mapper fills when it maps an object to a <see cref="DataRow"/>.
        /// </summary>
        public static DataTable ToDataTable(this Type type)
        {
            var table = new DataTable(type.Name);
            foreach (var prop in type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                table.Columns.Add(prop.Name, Underlying(prop.PropertyType));
            }
            return table;
        }
    }
}
