/*
 * Marks members for property injection and finds them. GetProperties returns each public,
 * writable, non-indexed instance property of a type that carries the attribute, paired with that
 * attribute. The factory's SetDependencies then assigns a resolved value to each one, passing the
 * attribute's Name as the registration name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    /// <summary>
    /// Атрибут для выявления свойств для инъекции
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute()
        {
        }

        /// <summary>
        /// Name stays null with the parameterless constructor, while this one refuses a null name.
        /// </summary>
        public DependencyAttribute(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public string Name { get; }

        public static bool IsDefined(PropertyInfo property)
        {
            return property.GetCustomAttribute<DependencyAttribute>() != null;
        }

        private const BindingFlags Flags = BindingFlags.FlattenHierarchy | BindingFlags.Instance | BindingFlags.Public;

        public static IEnumerable<Tuple<PropertyInfo, DependencyAttribute>> GetProperties(Type type)
        {
            return type.GetProperties(Flags).Where(x => x.CanWrite && x.GetIndexParameters().Length == 0)
                .Select(x => new Tuple<PropertyInfo, DependencyAttribute>(x, x.GetCustomAttribute<DependencyAttribute>()))
                .Where(x => x.Item2 != null);
        }
    }
}
