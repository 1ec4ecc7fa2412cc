namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using global::AutoMapper;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

    /// <summary>
    /// Represents <see cref="DataRow"/> extensions methods.
    /// </summary>
    public static class IMappingExpressionExtensions
    {
        #region Fields

        /// <summary>
        /// Invariant culture keeps parsing of text column values independent of the machine's
        /// regional settings, so "1.5" always reads as one and a half.
        /// </summary>
        private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Converts source of <see cref="DataRow"/> to the properties of the destination object.
        /// </summary>
        /// <typeparam name="TSource">Type of source.</typeparam>
        /// <typeparam name="TDestination">Type of destination.</typeparam>
        /// <param name="expression">Expression instance.</param>
        public static void MapFromDataRow<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
            where TSource : DataRow
        {
            MapFromDataRow(expression, false);
        }

        /// <summary>
        /// Converts source of <see cref="DataRow"/> to the properties of the destination object.
        /// </summary>
        /// <typeparam name="TSource">Type of source.</typeparam>
        /// <typeparam name="TDestination">Type of destination.</typeparam>
        /// <param name="expression">Expression instance.</param>
        /// <param name="ignoreNonExistingColumns">If true then non-existing columns will be skipped.</param>
        /// <returns>The expression instance.</returns>
        public static IMappingExpression<TSource, TDestination> MapFromDataRow<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression, bool ignoreNonExistingColumns)
            where TSource : DataRow
        {
            // Each readable, non-indexed destination property is fed from the column of the same
            // name; columns are matched by property name only.
            typeof(TDestination).GetProperties()
                          .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                          .ToList().ForEach(prop =>
                                            expression.ForMember(prop.Name, opt => opt.MapFrom<object>(src =>
                                                                                                           Parse(
                                                                                                               ignoreNonExistingColumns
                                                                                                                   ? src.GetOrDefault(prop.Name)
                                                                                                                   : src[prop.Name], prop.PropertyType, prop.Name)
                                                                                                     )));

            return expression;
        }

        /// <summary>
        /// Convert properties of source to the destination with <see cref="DataRow"/> type.
        /// </summary>
        /// <typeparam name="TSource">Type of source.</typeparam>
        /// <typeparam name="TDestination">Type of destination.</typeparam>
        /// <param name="expression">Expression instance.</param>
        public static void MapToDataRow<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
            where TDestination : DataRow
        {
            // Writing happens in AfterMap so every readable property is copied to the column of
            // the same name after the regular member mapping has run.
            _ = expression.AfterMap((src, dest) =>
            {
                typeof(TSource).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList().ForEach(prop =>
                {
                    var val = prop.GetValue(src, null);

                    // DataRow cannot store a CLR null, so null property values are written as
                    // DBNull.
                    dest[prop.Name] = val == null ? (object)DBNull.Value : val;
                });
            }
            );
        }

        /// <summary>
        /// Convert properties of source to the destination with <see cref="DataRow"/> type.
        /// </summary>
        /// <typeparam name="TSource">Type of source.</typeparam>
        /// <typeparam name="TDestination">Type of destination.</typeparam>
        /// <param name="expression">Expression instance.</param>
        /// <param name="names">Specify the different column name for some property.</param>
        public static void MapToDataRow<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression, IDictionary<string, string> names)
            where TDestination : DataRow
        {
            _ = expression.AfterMap((src, dest) =>
            {
                typeof(TSource).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList().ForEach(prop =>
                {
                    // Every source property must have an entry in names, otherwise the dictionary
                    // lookup throws KeyNotFoundException; unlike the overload above, nulls are
                    // written unchanged.
                    dest[names[prop.Name]] = prop.GetValue(src, null);
                });
            }
            );
        }

        /// <summary>
        /// Converts object to need type if possible.
        /// </summary>
        /// <param name="value">The object instance which needs converting.</param>
        /// <param name="propertyType">The need type.</param>
        /// <param name="name">The property name if need.</param>
        /// <returns>A result of converting.</returns>
        public static object Parse(object value, Type propertyType, string name = "")
        {
            // Both a CLR null and a database null map to null, so empty columns leave the
            // destination property null.
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            object result;

            if (propertyType.Equals(value.GetType()))
            {
                result = value;
            }
            else if (GetCustomConverter(value.GetType(), propertyType, out var customConverter))
            {
                result = customConverter(value);
            }
            else if (!GetTypeConverter(propertyType, out var converter))
            {
                result = null;
            }
            else if (converter.CanConvertFrom(value.GetType()))
            {
                result = converter.ConvertFrom(null, Culture, value);
            }
            else
            {
                // When the converter cannot take the value's type, the value is rendered as
                // invariant text and parsed from that, for example the double 2.0 read into a
                // decimal property.
                result = converter.ConvertFromString(null, Culture, value.ToInvariantString());
            }

            if (propertyType.Equals(typeof(DateTime)))
            {
                // Converted dates are normalized to UTC; a value of unspecified kind is treated as
                // local time by ToUniversalTime.
                result = ((DateTime)result).ToUniversalTime();
            }
            else if (propertyType.Equals(typeof(DateTime?)))
            {
                result = ((DateTime?)result)?.ToUniversalTime();
            }

            // Nullable targets keep null; otherwise the exception object is returned as the value, not thrown.
            return result ?? (Nullable.GetUnderlyingType(propertyType) != null ? null : new ArgumentException("MapFromDataRow: can't parse " + name + " " + value.GetType().FullName + " to " + propertyType.FullName));
        }

        private static bool GetTypeConverter(Type src, out TypeConverter converter)
        {
            converter = TypeDescriptor.GetConverter(src);
            // TypeDescriptor hands back a converter for any type, so this normally reports true.
            return converter != null;
        }

        private static bool GetCustomConverter(Type src, Type dest, out Func<object, object> converter)
        {
            converter = null;

            // Only an int source with a bool destination has a custom rule; every other pair falls
            // through to the TypeDescriptor converter.
            if (src.Equals(typeof(int)) && dest.Equals(typeof(bool)))
            {
                converter = v => Convert.ToBoolean(v);
            }

            return converter != null;
        }

        #endregion Methods
    }
}
