using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Models
{
    /// <summary>
    /// Provider the dependency container, should implement specofic singleton style factory to encapsulate the container and prevents create instance
    /// </summary>
    /// <typeparam name="TChild">THe class assisiate with <see cref="IDependencyFactory"/> who inherits <see cref="DependencyFactoryBase{TChild}"/>.</typeparam>
    public abstract class DependencyFactoryBase<TChild> : IDependencyFactory
        where TChild : IDependencyFactory
    {
        /// <summary>
        /// Lazy instance initialization for singleton <see cref="IDependencyFactory"/> instance .
        /// </summary>
        private static readonly Lazy<IDependencyFactory> _lazyInstance = new Lazy<IDependencyFactory>(() => (IDependencyFactory)Activator.CreateInstance(typeof(TChild), true));

        /// <summary>
        /// Null until a container is passed to the constructor or SetContainer; every forwarding
        /// member below dereferences it, so calls made before then throw NullReferenceException.
        /// </summary>
        protected IDependencyContainer _container;

        /// <summary>
        /// Abstract method to initialize the serivce
        /// </summary>
        protected abstract void OnInitialize();

        /// <summary>
        /// The lazy singleton instance for <see cref="IDependencyFactory"/>.
        /// </summary>
        public static IDependencyFactory Instance => _lazyInstance.Value;

        /// <summary>
        /// Default constructor
        /// </summary>
        protected DependencyFactoryBase()
        { }

        /// <summary>
        /// Constructor inject the container
        /// </summary>
        protected DependencyFactoryBase(IDependencyContainer container)
        {
            // The container may be null here; nothing checks it.
            _container = container;
        }

        /// <summary>
        /// Initialize service where registration certain types of service and resolve the dependency 
        /// </summary>
        public IDependencyFactory Initialize()
        {
            // Registers this factory under its own base type and as IDependencyResolver, so code
            // resolving either gets this same object.
            RegisterInstanceAsSingleton<DependencyFactoryBase<TChild>>(this);
            // This runs before OnInitialize so that registrations made there can already depend on
            // the resolver.
            RegisterInstanceAsSingleton<IDependencyResolver>(this);

            // The subclass registers its own types here, after the two self-registrations above.
            OnInitialize();

            // Returning this allows the call to be chained, for example Instance.Initialize().
            return this;
        }

        /// <summary>
        /// Set container where registration the types and resolve the dependency
        /// </summary>
        public void SetContainer(IDependencyContainer container)
        {
            // Replaces the container outright; registrations held by the previous one are not
            // carried over.
            _container = container;
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <param name="type">from type mapping</param>
        /// <param name="implementation">to type mapping</param>
        public void RegisterType(Type type, Type implementation)
        {
            _container.RegisterType(type, implementation);
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        public void RegisterType<TFrom, TTo>()
             where TFrom : class
             where TTo : class, TFrom

        {
            _container.RegisterType<TFrom, TTo>();
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="parameters">The constructor parameter list</param>
        public void RegisterType<TFrom, TTo>(params object[] parameters)
             where TFrom : class
             where TTo : class, TFrom

        {
            _container.RegisterType<TFrom, TTo>(parameters);
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="T">from type mapping</typeparam>
        public void RegisterType<T>() where T : class
        {
            _container.RegisterType<T>();
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="name">name mapping</param>
        public void RegisterType<TFrom, TTo>(string name)
             where TFrom : class
             where TTo : class, TFrom
        {
            _container.RegisterType<TFrom, TTo>(name);
        }

        /// <summary>Registers a type/name mapping for container.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="name">name mapping</param>
        /// <param name="parameters">The constructor parameter list</param>
        public void RegisterType<TFrom, TTo>(string name, params object[] parameters)
             where TFrom : class
             where TTo : class, TFrom

        {
            _container.RegisterType<TFrom, TTo>(name, parameters);
        }


        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <param name="type">from type mapping</param>
        /// <param name="implementation">to type mapping</param>
        public void RegisterTypeAsSingleton(Type type, Type implementation)
        {
            _container.RegisterTypeAsSingleton(type, implementation);
        }

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <param name="type">from type mapping</param>
        /// <param name="implementation">to type mapping</param>
        /// <param name="name">name mapping</param>
        public void RegisterTypeAsSingleton(Type type, Type implementation, string name)
        {
            _container.RegisterTypeAsSingleton(type, implementation, name);
        }


        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        public void RegisterTypeAsSingleton<TFrom, TTo>()
             where TFrom : class
             where TTo : class, TFrom

        {
            _container.RegisterTypeAsSingleton<TFrom, TTo>();
        }

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="removeIfExist">if the registered type already exist should be removed</param>
        public void RegisterTypeAsSingleton<TFrom, TTo>(bool removeIfExist)
             where TFrom : class
             where TTo : class, TFrom
        {
            // With removeIfExist false this behaves like the parameterless overload.
            if (removeIfExist)
            {
                // Goes through this class's Remove, which removes the unnamed registration of
                // TFrom from the container.
                Remove<TFrom>();
            }

            _container.RegisterTypeAsSingleton<TFrom, TTo>();
        }

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="T">from type mapping</typeparam>
        public void RegisterTypeAsSingleton<T>() where T : class
        {
            _container.RegisterTypeAsSingleton<T>();
        }

        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="name">name mapping</param>
        public void RegisterTypeAsSingleton<TFrom, TTo>(string name)
            where TFrom : class
            where TTo : class, TFrom
        {
            _container.RegisterTypeAsSingleton<TFrom, TTo>(name);
        }


        /// <summary>Registers a type/name mapping for container with singleton config.</summary>
        /// <typeparam name="TFrom">from type mapping</typeparam>
        /// <typeparam name="TTo">to type mapping</typeparam>
        /// <param name="constructorParameterValues">The constructor parameter list</param>
        public void RegisterTypeAsSingleton<TFrom, TTo>(params object[] constructorParameterValues)
             where TFrom : class
             where TTo : class, TFrom
        {
            _container.RegisterTypeAsSingleton<TFrom, TTo>(constructorParameterValues);
        }

        /// <summary>Registers an instance and return association with singleton factory config that forwards the given instance.</summary>
        /// <typeparam name="T">The registered instance type</typeparam>
        /// <param name="instance"> The instance</param>
        public void RegisterInstance<T>(T instance) where T : class
        {
            _container.RegisterInstance<T>(instance);
        }


        /// <summary>
        /// Like RegisterInstance, but kept as a singleton; the name overload below keys it by name
        /// as well.
        /// </summary>
        public void RegisterInstanceAsSingleton<T>(T instance) where T : class
        {
            _container.RegisterInstanceAsSingleton(instance);
        }

        public void RegisterInstanceAsSingleton<T>(string name, T instance) where T : class
        {
            _container.RegisterInstanceAsSingleton(name, instance);
        }

        /// <summary>
        /// Register type as a service
        /// </summary>
        public void RegisterTypeAsService<T>()
            where T : class
        {
            _container.RegisterTypeAsService<T>();
        }

        public object Resolve(Type type)
        {
            return _container.Resolve(type);
        }

        public object Resolve(Type type, string name)
        {
            return _container.Resolve(type, name);
        }

        public T Resolve<T>() where T : class
        {
            return _container.Resolve<T>();
        }

        public T Resolve<T>(string name) where T : class
        {
            return _container.Resolve<T>(name);
        }

        /// <summary>
        /// The default value is handed to the container; what it returns when resolution fails is
        /// up to the container.
        /// </summary>
        public T Resolve<T>(T defaultValue) where T : class
        {
            return _container.Resolve(defaultValue);
        }

        public T Resolve<T>(params Tuple<string, object>[] parameters) where T : class
        {
            return _container.Resolve<T>(parameters);
        }

        public T Resolve<T>(string name, params Tuple<string, object>[] parameters) where T : class
        {
            return _container.Resolve<T>(name, parameters);
        }

        public IList<T> ResolveAll<T>() where T : class
        {
            return _container.ResolveAll<T>();
        }
        public IList<T> ResolveAll<T>(params Tuple<string, object>[] parameters) where T : class
        {
            return _container.ResolveAll<T>(parameters);
        }

        public object[] ResolveAll()
        {
            return _container.ResolveAll();
        }

        public void Remove<T>()
        {
            _container.Remove<T>();
        }

        public void Remove<T>(string name)
        {
            _container.Remove<T>(name);
        }

        /// <summary>Returns an enumerator that iterates through a collection</summary>
        /// <returns> An <see cref="T:System.Collections.IEnumerator"></see> object that can be used to iterate through the collection.2</returns>
        public IEnumerable<IRegistration> RegistrationsTypes => _container.RegistrationsTypes;

        /// <summary>
        ///  Check key has registered
        /// </summary>
        /// /// <param name="type"> Type to verification</param>
        /// <returns> True if the type ha registered otherwise false</returns>
        public bool IsRegistered(Type type)
        {
            return _container.IsRegistered(type);
        }

        /// <summary>
        /// Check key has registered
        /// </summary>
        /// /// <typeparam name="T">type of key</typeparam>
        /// <returns> True if the type ha registered otherwise false</returns>
        public bool IsRegistered<T>()
        {
            return _container.IsRegistered<T>();
        }

        /// <summary> Gets the number of the element.</summary>
        public int Count => _container.Count;

        /// <summary>
        /// Replace type from a new registration
        /// </summary>
        protected void ReplaceType<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom
        {

            // Removing first keeps the container from holding two registrations for TFrom.
            Remove<TFrom>();

            RegisterType<TFrom, TTo>();
        }

        /// <summary>
        /// Replace type from a new registration
        /// </summary>
        protected void ReplaceType<TFrom, TTo>(string name)
             where TFrom : class
             where TTo : class, TFrom
        {
            // Only the registration under this name is removed; the unnamed one for TFrom stays.
            Remove<TFrom>(name);

            RegisterType<TFrom, TTo>(name);
        }

        /// <summary>
        /// Replace type from a new registration
        /// </summary>
        protected void ReplaceTypeAsSingleton<TFrom, TTo>()
            where TFrom : class
            where TTo : class, TFrom
        {
            // Removing and then registering again replaces any earlier mapping of TFrom with a
            // singleton mapping to TTo.
            Remove<TFrom>();

            RegisterTypeAsSingleton<TFrom, TTo>();
        }
    }
}
