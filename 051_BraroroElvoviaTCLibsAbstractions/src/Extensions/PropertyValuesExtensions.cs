namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public static class PropertyValuesExtensions
    {
        /// <summary>
        /// Name and value of each readable public property of the object's own type.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, object>> GetPropertyValues(this object source)
        {
            return source.GetType().GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(source)))
                .ToList();
        }

        /// <summary>
        /// Name and value of each of the given properties of the object.
        /// </summary>
        public static IDictionary<string, object> GetPropertyValues(this object source, IEnumerable<PropertyInfo> properties)
        {
            return properties.ToDictionary(p => p.Name, p => p.GetValue(source));
        }
    }
}
