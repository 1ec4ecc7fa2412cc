/*
 * Declares the low-level registry behind the factory's Container property. Its registration,
 * removal and lookup calls take every argument explicitly, including the name and the parameter
 * tuples, with no overloads. Its membership queries have the same signatures as those in
 * IDependencyResolver.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public interface IDependencyContainer
    {
        void RegisterType(Type registeredType, Type mappedTo, RegisterContainerOptions options);

        void RegisterInstance(Type registeredType, object instance, string name);

        object Resolve(Type type, string name, (Type Type, string Name, object Instance)[] parameters);

        IEnumerable<object> ResolveAll(Type type, (Type Type, string Name, object Instance)[] parameters);

        void Remove(Type type, string name);

        IEnumerable<IRegistration> Registrations { get; }

        bool IsRegistered(Type type);

        bool IsRegistered(Type type, string name);

        int Count { get; }
    }
}
