/*
 * Settings handed to the container for one type registration: an optional name, whether a single
 * instance is wanted, constructor arguments and an object factory.
 */
using System;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public class RegisterContainerOptions
    {
        public RegisterContainerOptions()
        {
        }

        /// <summary>
        /// These constructors reject a null name or argument array, whereas the parameterless
        /// constructor and the setters leave them null.
        /// </summary>
        public RegisterContainerOptions(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public RegisterContainerOptions(object[] arguments)
        {
            Arguments = arguments ?? throw new ArgumentNullException(nameof(arguments));
        }

        public RegisterContainerOptions(string name, bool singleton) : this(name)
        {
            Singleton = singleton;
        }

        public RegisterContainerOptions(string name, bool singleton, object[] arguments) : this(name, singleton)
        {
            Arguments = arguments ?? throw new ArgumentNullException(nameof(arguments));
        }

        public string Name { get; set; }
        public bool Singleton { get; set; }
        public object[] Arguments { get; set; }
        public Func<Type, Type, string, object[], object> Factory { get; set; }
    }
}
