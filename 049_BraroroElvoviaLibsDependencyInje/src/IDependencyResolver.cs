/*
 * Declares how registered objects are looked up: by type, by type and name, with caller-supplied
 * (Type, Name, Instance) tuples, or all at once. The shared members have the same signatures as in
 * IDependencyContainer, so an implementation can forward them.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public interface IDependencyResolver
    {
        object Resolve(Type type);

        object Resolve(Type type, string name);

        T Resolve<T>() where T : class;

        T Resolve<T>(string name) where T : class;

        T Resolve<T>(T defaultValue) where T : class;

        T Resolve<T>(params (Type Type, string Name, object Instance)[] parameters) where T : class;

        T Resolve<T>(string name, params (Type Type, string Name, object Instance)[] parameters) where T : class;

        IList<T> ResolveAll<T>() where T : class;

        IList<T> ResolveAll<T>(params (Type Type, string Name, object Instance)[] parameters) where T : class;

        object[] ResolveAll();

        IEnumerable<IRegistration> Registrations { get; }

        bool IsRegistered(Type type);

        bool IsRegistered(Type type, string name);

        int Count { get; }
    }
}
