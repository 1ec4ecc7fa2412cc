/*
 * Value object describing one binding of a registered type to a mapped type under an optional
 * name. Equality and hashing agree, so equal bindings both compare equal and hash alike.
 */
using System;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    /// <summary>
    /// Описывает привзяку типа в контейнере
    /// </summary>
    public class Registration : IRegistration
    {
        public Registration(Type registered, Type mapped)
        {
            RegisteredType = registered;
            MappedToType = mapped;
        }

        public Registration(Type registered, Type mapped, string name)
        {
            RegisteredType = registered;
            MappedToType = mapped;
            Name = name;
        }

        /// <summary>
        /// Тип регистрируемый
        /// </summary>
        public Type RegisteredType { get; }

        /// <summary>
        /// Тип привязанный к регистрируеому типу
        /// </summary>
        public Type MappedToType { get; }

        /// <summary>
        /// Имя.
        /// </summary>
        public string Name { get; }

        public override bool Equals(object obj)
        {
            if (obj is IRegistration target)
            {
                // Both types must be equal, and the names are compared with null treated as empty,
                // so a registration named null equals one named "".
                if (RegisteredType.Equals(target.RegisteredType) && MappedToType.Equals(target.MappedToType))
                {
                    return (Name ?? "") == (target.Name ?? "");
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Combines the hashes of both type full names and the name in seed-and-multiply form;
            // a null name hashes as empty to agree with Equals.
            var hash = 17;
            hash = hash * 23 + RegisteredType.FullName.GetHashCode();
            hash = hash * 23 + MappedToType.FullName.GetHashCode();
            hash = hash * 23 + (Name ?? "").GetHashCode();

            return hash;
        }

        public override string ToString()
        {
            // The name part is appended only when it is not blank, giving for example
            // "RegisteredType A->MappedToType B Name x".
            return
                $"RegisteredType {RegisteredType.FullName}" +
                $"->MappedToType {MappedToType.FullName}" +
                (!string.IsNullOrWhiteSpace(Name)
                    ? $" Name {Name}"
                    : string.Empty);
        }
    }
}
