/*
 * Abstract base for an IoC facade that forwards registration and resolution to the
 * IDependencyContainer held in Container, which must be set before either is used. Every
 * RegisterType, RegisterTypeAsSingleton and RegisterInstance overload builds container options and
 * funnels into InnerRegisterType or InnerRegisterInstance. There, CheckType can skip a
 * registration because of its RegisterOptions or an earlier protection. Every Resolve and
 * ResolveAll overload funnels into InnerResolve or InnerResolveAll, which fill the [Dependency]
 * properties of the container's result through SetDependencies. Instance exposes a lazily created
 * object per subclass, and Initialize runs OnInitialize and then the queued start-up actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    /// <summary>
    /// Базовый фабрика для реализации IoC-контейнера.
    /// </summary>
    public abstract class DependencyFactoryBase<TChild> : IDependencyFactory, IDependencyResolver
        where TChild : IDependencyFactory
    {
        /// <summary>
        /// Start-up actions with their sort key. Without an explicit order, an action gets the
        /// list's current count, so plain additions run in the order added; OrderBy is stable, so
        /// equal keys also keep that order. Example: A added plainly gets 0, and B added with order
        /// -1 runs before A.
        /// </summary>
        private readonly List<(Action, int)> initializeActions = new List<(Action, int)>();
        /// <summary>
        /// Registered types locked by a ProtectOverride registration; CheckType silently refuses
        /// any later type or instance registration for them, whatever its options.
        /// </summary>
        private readonly List<Type> protectedOverride = new List<Type>();

        /// <summary>
        /// Static per closed generic type, so each TChild subclass has its own instance, created on
        /// first access by lazyInstance; that instance starts without a container.
        /// </summary>
        public static IDependencyFactory Instance => lazyInstance.Value;

        protected DependencyFactoryBase()
        {
        }

        protected DependencyFactoryBase(IDependencyContainer container)
        {
            Container = container;
        }

        /// <summary>
        /// Assigning here only stores the container, unlike SetContainer, which also registers the
        /// factory itself.
        /// </summary>
        public IDependencyContainer Container { get; set; }

        public void AddInitializeAction(Action action)
        {
            initializeActions.Add((action, initializeActions.Count));
        }

        public void AddInitializeAction(Action action, int order)
        {
            initializeActions.Add((action, order));
        }

        public IDependencyFactory Initialize()
        {
            OnInitialize();
            // OnInitialize runs first, so subclass registrations precede queued actions. ToList
            // builds the sorted copy before any action runs, so an action that queues another does
            // not make it run in this pass. A second Initialize call runs all actions again, since
            // the list is never cleared.
            initializeActions.OrderBy(p => p.Item2).ToList().ForEach(p => p.Item1());
            return this;
        }

        public void SetContainer(IDependencyContainer container)
        {
            // The container is assigned before the two self-registrations because they go through
            // InnerRegisterInstance, which uses Container. RegisterInstance<T> takes T from the
            // argument's static type, so the factory is registered under IDependencyFactory and
            // IDependencyResolver, letting resolved types receive it. A protected override on
            // either type skips that registration.
            Container = container;
            RegisterInstance(this as IDependencyFactory);
            RegisterInstance(this as IDependencyResolver);
        }

        protected virtual void OnInitialize()
        {
        }

        #region Registration

        #region Types

        public void RegisterType(Type registered, Type mappedTo)
        {
            InnerRegisterType(registered, mappedTo, null, null);
        }

        public void RegisterType<TRegistered, TMappedTo>()
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), null, null);
        }

        public void RegisterType<TRegistered, TMappedTo>(RegisterOptions options)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), null, options);
        }

        public void RegisterType<TRegistered, TMappedTo>(params object[] parameters)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions(parameters), null);
        }

        public void RegisterType<T>()
            where T : class
        {
            // A null registered type makes InnerRegisterType skip CheckType, so RegisterOptions
            // and protections never apply to the T-only forms.
            InnerRegisterType(null, typeof(T), null, null);
        }

        public void RegisterType<TRegistered, TMappedTo>(string name)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions(name), null);
        }

        public void RegisterType<T>(Func<Type, Type, string, object[], object> factory)
            where T : class
        {
            InnerRegisterType(null, typeof(T), new RegisterContainerOptions {Singleton = false, Factory = factory},
                null);
        }

        public void RegisterType<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = false, Factory = factory}, null);
        }

        public void RegisterType<TRegistered, TMappedTo>(string name, params object[] parameters)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions(name, false, parameters), null);
        }

        public void RegisterType<TRegistered, TMappedTo>(Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            // The factory calls parametersFactory on each run, so arguments can differ per object.
            // They are matched to constructor parameters by name and position through InvokeCtr,
            // and the new object then gets its [Dependency] properties filled.
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions
                {
                    Factory = (type, mappedTo, name, options) =>
                        SetDependencies(mappedTo.InvokeCtr(parametersFactory()))
                }, null);
        }

        public void RegisterType<TRegistered, TMappedTo>(string name, Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            // The lambda ignores the name the container passes it; the name set here only labels
            // the registration.
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions
                {
                    Name = name,
                    Factory = (type, mappedTo, p, options) =>
                        SetDependencies(mappedTo.InvokeCtr(parametersFactory()))
                }, null);
        }


        public void RegisterTypeAsSingleton(Type registered, Type mappedTo)
        {
            InnerRegisterType(registered, mappedTo, new RegisterContainerOptions {Singleton = true}, null);
        }

        public void RegisterTypeAsSingleton(Type registered, Type mappedTo, string name)
        {
            InnerRegisterType(registered, mappedTo, new RegisterContainerOptions(name, true), null);
        }

        public void RegisterTypeAsSingleton(Type registered, Type mappedTo, Func<Type, Type, string, object[], object> factory,
            object[] parameters)
        {
            InnerRegisterType(registered, mappedTo,
                new RegisterContainerOptions {Singleton = true, Factory = factory, Arguments = parameters}, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>()
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = true}, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(RegisterOptions options)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = true}, options);
        }

        public void RegisterTypeAsSingleton<T>()
            where T : class
        {
            InnerRegisterType(null, typeof(T), new RegisterContainerOptions {Singleton = true}, null);
        }

        public void RegisterTypeAsSingleton<T>(Func<Type, Type, string, object[], object> factory) where T : class
        {
            InnerRegisterType(
                null,
                typeof(T),
                new RegisterContainerOptions {Singleton = true, Factory = factory},
                null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(string name)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions(name, true), null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(params object[] parameters)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = true, Arguments = parameters}, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(string name, params object[] parameters)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions(name, true, parameters), null);
        }


        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions
            {
                Singleton = true,
                Factory = (type, mappedTo, name, options) => SetDependencies(mappedTo
                    .InvokeCtr(parametersFactory(), Resolve))
            }, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<object[]> parametersFactory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            // Arguments are paired with their runtime types, and constructor parameters they don't
            // cover are resolved through this factory's Resolve, so those also get their
            // [Dependency] properties.
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions
            {
                Singleton = true,
                Factory = (type, mappedTo, name, options) => SetDependencies(mappedTo
                    .InvokeCtr(parametersFactory(), Resolve))
            }, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Tuple<Type, object>[]> parametersFactory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            // Explicit types let an argument fill a parameter of a base or interface type, for
            // example (typeof(ILog), log) for an ILog parameter.
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions
            {
                Singleton = true,
                Factory = (type, mappedTo, name, options) => SetDependencies(mappedTo
                    .InvokeCtr(parametersFactory(), Resolve))
            }, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<object> factory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            // The factory's own result, whatever its type, gets its [Dependency] properties
            // filled; the types and name passed by the container are ignored.
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo), new RegisterContainerOptions
            {
                Singleton = true,
                Factory = (register, mapped, name, parameters) => SetDependencies(factory())
            }, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = true, Factory = factory}, null);
        }

        public void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory,
            object[] parameters)
            where TRegistered : class where TMappedTo : class, TRegistered
        {
            InnerRegisterType(typeof(TRegistered), typeof(TMappedTo),
                new RegisterContainerOptions {Singleton = true, Factory = factory, Arguments = parameters}, null);
        }

        #endregion

        #region Instances

        public void RegisterInstance<T>(T instance) where T : class
        {
            // T is the compile-time type of the argument, so a variable typed as a concrete class
            // registers under that class, not under its interfaces.
            InnerRegisterInstance(typeof(T), instance, null, null);
        }

        public void RegisterInstance<T>(T instance, string name) where T : class
        {
            InnerRegisterInstance(typeof(T), instance, name, null);
        }
        

        public void RegisterInstance(Type registered, object instance)
        {
            InnerRegisterInstance(registered, instance, null, null);
        }

        #endregion

        #endregion

        #region Resolving

        public object Resolve(Type type)
        {
            return InnerResolve(type, null, null);
        }

        public object Resolve(Type type, string name)
        {
            return InnerResolve(type, name, null);
        }

        public T Resolve<T>() where T : class
        {
            // The as cast yields null instead of throwing when the container returns null or an
            // object of another type.
            return InnerResolve(typeof(T), null, null) as T;
        }

        public T Resolve<T>(string name) where T : class
        {
            return InnerResolve(typeof(T), name, null) as T;
        }

        public T Resolve<T>(T defaultValue) where T : class
        {
            // The default replaces only a null result, which, because of the as cast, includes a
            // result of the wrong type.
            var result = InnerResolve(typeof(T), null, null) as T;
            if (result == null)
            {
                result = defaultValue;
            }

            return result;
        }

        public T Resolve<T>(params (Type, string, object)[] parameters) where T : class
        {
            return InnerResolve(typeof(T), null, parameters) as T;
        }

        public T Resolve<T>(string name, params (Type, string, object)[] parameters) where T : class
        {
            return InnerResolve(typeof(T), name, parameters) as T;
        }

        public IList<T> ResolveAll<T>() where T : class
        {
            // Cast<T> throws InvalidCastException if any resolved object is not a T; ToList runs
            // the deferred resolution immediately.
            return InnerResolveAll(typeof(T), null).Cast<T>().ToList();
        }

        public IList<T> ResolveAll<T>(params (Type, string, object)[] parameters) where T : class
        {
            return InnerResolveAll(typeof(T), parameters).Cast<T>().ToList();
        }

        public object[] ResolveAll()
        {
            // Resolves each registration by its registered type and name, in
            // Container.Registrations order; ToArray fixes the set of registrations before
            // resolving starts.
            var all = Container.Registrations.ToArray();
            var allResolved = all.Select(x => InnerResolve(x.RegisteredType, x.Name, null)).ToArray();

            if (all.Length != allResolved.Length)
            {
                throw new DependencyException("Can't resolve all instances");
            }

            return allResolved;
        }

        #endregion

        public IEnumerable<IRegistration> Registrations => Container.Registrations;

        public bool IsRegistered(Type type)
        {
            return Container.IsRegistered(type);
        }

        public bool IsRegistered(Type type, string name)
        {
            return Container.IsRegistered(type, name);
        }

        public int Count => Container.Count;

        private void InnerRegisterType(Type registeredType, Type mappedTo, RegisterContainerOptions containerOptions,
            RegisterOptions options)
        {
            // A null registered type skips CheckType, which would throw ArgumentNullException for
            // it, and goes straight to the container.
            if (registeredType == null)
            {
                Container.RegisterType(null, mappedTo, containerOptions);
                return;
            }

            if (CheckType(registeredType, options))
            {
                Container.RegisterType(registeredType, mappedTo, containerOptions);
            }
        }

        private void InnerRegisterInstance(Type registeredType, object instance, string name,
            RegisterOptions options)
        {
            // Instance registrations always pass through CheckType, so a null registered type
            // throws here.
            if (CheckType(registeredType, options))
            {
                Container.RegisterInstance(registeredType, instance, name);
            }
        }

        private bool CheckType(Type registeredType, RegisterOptions options)
        {
            if (registeredType == null)
            {
                throw new ArgumentNullException(nameof(registeredType));
            }

            // Protection is checked before the options, so a locked type is skipped even when the
            // new call passes no options.
            if (protectedOverride.Contains(registeredType))
            {
                return false;
            }

            if (options == null)
            {
                return true;
            }

            // Matches on RegisteredType alone, so an existing registration under any name or
            // mapped type blocks this one; a call skipped here also adds no protection.
            if (options.OnlyIfDontExist && Container.Registrations.Any(x => x.RegisteredType.Equals(registeredType)))
            {
                return false;
            }

            if (options.ProtectOverride)
            {
                // The type is added only after the checks pass, so the registration that requests
                // protection still goes through and only later ones are refused.
                protectedOverride.Add(registeredType);
            }


            return true;
        }

        private object InnerResolve(Type type, string name, (Type, string, object)[] parameters)
        {
            // Container.Resolve's result, null included, goes through SetDependencies, which
            // returns null untouched.
            return SetDependencies(Container.Resolve(type, name, parameters));
        }

        private IEnumerable<object> InnerResolveAll(Type type, (Type, string, object)[] parameters)
        {
            // Select is deferred, so properties are filled only when the caller enumerates, and
            // again on each enumeration.
            return Container.ResolveAll(type, parameters).Select(x => SetDependencies(x));
        }

        private object SetDependencies(object obj)
        {
            if (obj != null)
            {
                // Each marked property gets whatever Container.Resolve returns for its type and
                // the attribute's Name, null included, replacing any value already set. The value
                // comes from the container directly rather than from InnerResolve, so this call
                // does not fill the injected object's own [Dependency] properties.
                DependencyAttribute.GetProperties(obj.GetType()).ToList()
                    .ForEach(x => x.Item1.SetValue(obj, Container.Resolve(x.Item1.PropertyType, x.Item2.Name, null)));
            }

            return obj;
        }

        /// <summary>
        /// Activator.CreateInstance with nonPublic true lets TChild keep a non-public parameterless
        /// constructor, and Lazy's default thread-safe mode runs the creation only once.
        /// </summary>
        private static readonly Lazy<IDependencyFactory> lazyInstance =
            new Lazy<IDependencyFactory>(() => (TChild) Activator.CreateInstance(typeof(TChild), true));
    }
}
