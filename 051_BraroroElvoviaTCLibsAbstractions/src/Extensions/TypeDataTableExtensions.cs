using System;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class TypeDataTableExtensions
    {
        /// <summary>
        /// An empty table with one column per readable public property of the type, named after it,
        /// the shape the mapper fills when it maps an object to a <see cref="DataRow"/>.
        /// </summary>
        public static DataTable ToDataTable(this Type type)
        {
            var table = new DataTable(type.Name);
            foreach (var prop in type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            return table;
        }
    }
}
