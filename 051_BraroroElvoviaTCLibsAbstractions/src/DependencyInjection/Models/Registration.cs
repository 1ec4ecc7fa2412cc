using System;
using Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Models
{
    /// <summary>
    /// Look up type register for resolve the implement types
    /// </summary>
    public class Registration : IRegistration
    {
        /// <summary>
        /// Name is never set by this constructor, so it stays null.
        /// </summary>
        public Registration(Type registered, Type mapped)
        {
            RegisteredType = registered;
            MappedToType = mapped;
        }

        public Type RegisteredType { get; }
        public Type MappedToType { get; }

        public string Name { get; }
        public override bool Equals(object obj)
        {
            // Name comparison treats null and empty alike, so a null Name equals an empty one.
            // GetHashCode is overridden to match, so hashed collections treat equal
            // registrations as equal.
            return (obj is IRegistration reg) && (RegisteredType.Equals(reg.RegisteredType) && MappedToType.Equals(reg.MappedToType) && ((Name ?? "") == (reg.Name ?? "")));
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = RegisteredType?.GetHashCode() ?? 0;
                hash = (hash * 397) ^ (MappedToType?.GetHashCode() ?? 0);
                hash = (hash * 397) ^ (Name ?? "").GetHashCode();
                return hash;
            }
        }

        public override string ToString()
        {
            // The Name part is added only when Name holds more than whitespace.
            return "RegisteredType " + RegisteredType.FullName + "->MappedToType " + MappedToType.FullName + (!string.IsNullOrWhiteSpace(Name) ? " Name " + Name : string.Empty);
        }
    }
}
