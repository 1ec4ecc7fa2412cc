/*
 * Gives each IDependencyContainer member a body that does nothing: registrations and removals are
 * empty, IsRegistered returns false, Count returns 0 and RegistrationsTypes returns null. The
 * resolver members come from IDependencyResolverContractClass, so together they cover the whole
 * container interface. The class stays abstract because the two resolve overloads taking
 * name-value tuples are left abstract there. Being internal and abstract, it can only serve as a
 * base within this assembly.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Contracts
{
    // ReSharper disable once InconsistentNaming
    internal abstract class IDependencyContainerContractClass : IDependencyResolverContractClass, IDependencyContainer
    {
        public void RegisterType<T>() where T : class { }

        public void RegisterType(Type type, Type implementation)
        { }

        public void RegisterType<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom
        { }

        public void RegisterType<TFrom, TTo>(string name)
            where TFrom : class
            where TTo : class, TFrom
        { }

        public void RegisterType<TFrom, TTo>(params object[] constructorParameterValues)
            where TFrom : class
            where TTo : class, TFrom
        { }

        public void RegisterType<TFrom, TTo>(string name, params object[] parameters)
            where TFrom : class
            where TTo : class, TFrom
        { }

        public void RegisterTypeAsSingleton<T>() where T : class { }

        public void RegisterTypeAsSingleton(Type type, Type implementation)
        { }

        public void RegisterTypeAsSingleton(Type type, Type implementation, string name)
        { }

        public void RegisterTypeAsSingleton<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
        { }

        public void RegisterTypeAsSingleton<TFrom, TTo>(string name) where TFrom : class where TTo : class, TFrom
        { }


        public void RegisterTypeAsSingleton<TFrom, TTo>(params object[] constructorParameterValues) where TFrom : class where TTo : class, TFrom
        { }

        public void RegisterInstance<T>(T instance) where T : class
        { }

        public void RegisterInstanceAsSingleton<T>(T instance) where T : class
        { }

        public void RegisterInstanceAsSingleton<T>(string name, T instance) where T : class
        { }

        public void RegisterTypeAsService<T>() where T : class
        { }

        public void Remove<T>()
        { }

        public void Remove<T>(string name)
        { }

        /// <summary>
        /// Returns false for any type, so code built on this base sees nothing as registered, even
        /// right after a RegisterType call.
        /// </summary>
        public bool IsRegistered(Type type)
        { return false; }

        public bool IsRegistered<T>()
        { return false; }

        public int Count => 0;

        /// <summary>
        /// Null rather than an empty sequence, so a foreach over it throws NullReferenceException.
        /// </summary>
        public IEnumerable<IRegistration> RegistrationsTypes => null;
    }
}
