using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions
{
    /// <summary>
    /// Dependency container for registration elements and the dependency between the elements resolved
    /// </summary>
    public interface IDependencyContainer : IDependencyResolver
    {
        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="T">The type to register.</typeparam>
        void RegisterType<T>() where T : class;

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <param name="type">The type to register.</param>
        /// <param name="implementation">The type which will be resolved.</param>
        void RegisterType(Type type, Type implementation);

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        void RegisterType<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping </typeparam>
        /// <param name="name">name mapping</param>
        void RegisterType<TFrom, TTo>(string name)
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="constructorParameterValues">The constructor parameter list</param>
        void RegisterType<TFrom, TTo>(params object[] constructorParameterValues)
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="name">name mapping</param>
        /// <param name="constructorParameterValues">The constructor parameter list</param>
        void RegisterType<TFrom, TTo>(string name, params object[] constructorParameterValues)
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="T">from type mapping</typeparam>
        void RegisterTypeAsSingleton<T>() where T : class;

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <param name="type">from type mapping</param>
        /// <param name="implementation">to type mapping</param>
        void RegisterTypeAsSingleton(Type type, Type implementation);

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <param name="type">from type mapping</param>
        /// <param name="implementation">to type mapping </param>
        /// <param name="name">name mapping</param>
        void RegisterTypeAsSingleton(Type type, Type implementation, string name);

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        void RegisterTypeAsSingleton<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="name">name mapping</param>
        void RegisterTypeAsSingleton<TFrom, TTo>(string name)
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="constructorParameterValues">The constructor parameter list</param>
        void RegisterTypeAsSingleton<TFrom, TTo>(params object[] constructorParameterValues)
            where TFrom : class
            where TTo : class, TFrom;

        /// <summary>Registers an instance and return association with singleton factory config that forwards the given instance.</summary>
        /// <typeparam name="T">The registered instance type</typeparam>
        /// <param name="instance"> The instance</param>
        void RegisterInstance<T>(T instance) where T : class;

        /// <summary>Registers an instance and return association with singleton factory config that forwards the given instance.</summary>
        /// <typeparam name="T">The registered instance type</typeparam>
        /// <param name="instance"> The instance</param>
        void RegisterInstanceAsSingleton<T>(T instance) where T : class;

        /// <summary>Registers an instance and return association with singleton factory config that forwards the given instance.</summary>
        /// <typeparam name="T">The registered instance type</typeparam>
        /// <param name="name">The instance name</param>
        /// <param name="instance"> The instance</param>
        void RegisterInstanceAsSingleton<T>(string name, T instance) where T : class;

        /// <summary>
        /// Register type as a service
        /// </summary>
        void RegisterTypeAsService<T>()
            where T : class;

        /// <summary>
        /// Remove the register type for specature name
        /// </summary>
        void Remove<T>();

        /// <summary>
        /// Remove the register type for specature name
        /// </summary>
        void Remove<T>(string name);


        /// <summary>Returns an enumerator that iterates through a collection</summary>
        /// <returns> An <see cref="T:System.Collections.IEnumerator"></see> object that can be used to iterate through the collection.2</returns>
        IEnumerable<IRegistration> RegistrationsTypes { get; }

        /// <summary>
        ///  Check key has registered
        /// </summary>
        /// <returns> True if the type ha registered otherwise false</returns>
        bool IsRegistered(Type type);

        /// <summary>
        /// Check key has registered
        /// </summary>
        /// /// <typeparam name="T">type of key</typeparam>
        /// <returns> True if the type ha registered otherwise false</returns>
        bool IsRegistered<T>();

        /// <summary> Gets the number of the element.</summary>
        int Count { get; }
    }
}
