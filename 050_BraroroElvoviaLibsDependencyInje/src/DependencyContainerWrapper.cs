/*
 * Adapts a Unity container to IDependencyContainer. It turns RegisterContainerOptions into Unity
 * names, lifetime managers, constructor arguments and factories, and turns parameter tuples into
 * ParameterOverride objects. Resolution failures are rethrown as DependencyException, listing the
 * types mapped to the requested type. Remove only clears the values held by lifetime managers; the
 * registrations themselves stay in the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;

namespace Braroro.Elvovia.Libs.DependencyInjection.Unity
{
    public sealed class DependencyContainerWrapper : IDependencyContainer
    {
        public DependencyContainerWrapper()
        {
            Container = new UnityContainer();
        }

        public DependencyContainerWrapper(IUnityContainer container)
        {
            Container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public void RegisterType(Type registeredType, Type mappedTo, RegisterContainerOptions options)
        {
            // A null registeredType makes mappedTo both the key and the implementation; null
            // options pass null for the name, the lifetime manager and the injection members.
            Container.RegisterType(registeredType ?? mappedTo, mappedTo, options?.Name, options?.GetLifetimeManager(), options?.GetInjectionConstructor());

            // The factory is registered after the type mapping, under the same type and the same
            // name.
            if (options?.Factory != null)
            {
                // The factory receives Unity's requested type and name plus the captured mappedTo
                // and Arguments, and it ignores the Unity container argument; Singleton gives this
                // registration its own new lifetime manager.
                Container.RegisterFactory(registeredType ?? mappedTo, options.Name, (container, type, name) => options.Factory(type, mappedTo, name, options.Arguments), options?.GetLifetimeManager());
            }
        }

        public void RegisterInstance(Type registeredType, object instance, string name)
        {
            // Every instance gets a new ContainerControlledLifetimeManager, so the container holds
            // it for this type and name.
            Container.RegisterInstance(registeredType, name, instance, new ContainerControlledLifetimeManager());
        }

        public object Resolve(Type type, string name, (Type Type, string Name, object Instance)[] parameters)
        {
            try
            {

                // Each (Type, Name, Instance) tuple becomes a ParameterOverride; a null array passes
                // no overrides.
                return Container.Resolve(type, name, parameters?.Select(x => new ParameterOverride(x.Type, x.Name, x.Instance)).ToArray());
            }
            catch (Exception ex)
            {
                // The original exception stays as the inner exception.
                throw GetResolveException(type, ex, name);
            }
        }

        public IEnumerable<object> ResolveAll(Type type, (Type Type, string Name, object Instance)[] parameters)
        {
            try
            {
                return Container.ResolveAll(type, parameters?.Select(x => new ParameterOverride(x.Type, x.Name, x.Instance)).ToArray());
            }
            catch (Exception ex)
            {
                throw GetResolveException(type, ex);
            }
        }

        public void Remove(Type type, string name)
        {
            // ToList takes a snapshot of the matches first; names compare with ==, so a null name
            // matches only unnamed registrations.
            Container.Registrations.Where(p => p.RegisteredType == type && p.Name == name).ToList().ForEach(x =>
            {
                x.LifetimeManager?.RemoveValue();
            });
        }

        public IUnityContainer Container { get; private set; }

        public IEnumerable<IRegistration> Registrations => Container.Registrations.Select(x => new Registration(x.RegisteredType, x.MappedToType, x.Name));

        public bool IsRegistered(Type type)
        {
            return Container.IsRegistered(type);
        }

        public bool IsRegistered(Type type, string name)
        {
            return Container.IsRegistered(type, name);
        }

        public int Count => Container.Registrations.Count();

        private Exception GetResolveException(Type type, Exception ex, string name = null)
        {
            // For type Ns.IFoo, name "a" and inner message M, the text starts "Can't resolve
            // Ns.IFoo. Name:a. M. ", followed by one line for each mapped type registered under
            // Ns.IFoo.
            return new DependencyException("Can't resolve " + type.FullName + ". " + (name != null ? "Name:" + name + ". " : "")  + ex.Message + ". " +
                Environment.NewLine + "Available registrations:" + Environment.NewLine +
                string.Join(Environment.NewLine, Container.Registrations.Where(p => p.RegisteredType.Equals(type)).Select(p => p.MappedToType.FullName)),
                ex);
        }
    }
}
