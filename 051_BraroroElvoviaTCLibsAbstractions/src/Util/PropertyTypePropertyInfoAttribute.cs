/*
 * Immutable description of a property that carries attribute T, holding the attribute, the
 * PropertyInfo and flags computed once at construction.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public sealed class PropertyTypePropertyInfoAttribute<T> where T : Attribute
    {
        public PropertyTypePropertyInfoAttribute(T attribute, PropertyInfo propertyInfo)
        {
            this.Attribute = attribute ?? throw new ArgumentNullException(nameof(attribute));
            this.PropertyInfo = propertyInfo ?? throw new ArgumentNullException(nameof(propertyInfo));
            // Unwraps Nullable<T> so the flags are computed on the underlying value type; for
            // example, a property of type int? records PropertyType int. Non-nullable types pass
            // through unchanged.
            this.PropertyType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;

            this.IsDecimal = PropertyType.IsDecimal();
            this.RequireCultureInfo = PropertyType.IsRequiringCultureInfo();
        }

        public T Attribute { get; }
        public PropertyInfo PropertyInfo { get; }
        public Type PropertyType { get; }
        public bool IsDecimal { get; }
        public bool RequireCultureInfo { get; }
    }

}
