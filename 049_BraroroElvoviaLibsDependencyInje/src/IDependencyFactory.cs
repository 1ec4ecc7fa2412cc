/*
 * Extends the resolver contract with setup members: type mappings, singletons, instances, startup
 * actions and a replaceable container. The generic overloads carry the constraint TMappedTo :
 * class, TRegistered, so mapping to a type that cannot be assigned to the registered type fails at
 * compile time. The Type-based overloads give no such check. The many overloads differ only in how
 * a name, fixed arguments, an argument factory or a whole-object factory is supplied.
 */
using System;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public interface IDependencyFactory : IDependencyResolver
    {
        /// <summary>
        /// The container can be replaced through this setter or through SetContainer; both take an
        /// IDependencyContainer.
        /// </summary>
        IDependencyContainer Container { get; set; }
        void AddInitializeAction(Action action);

        void AddInitializeAction(Action action, int order);

        /// <summary>
        /// Returns an IDependencyFactory, so resolution calls can be chained onto the result of
        /// initialization.
        /// </summary>
        IDependencyFactory Initialize();

        void SetContainer(IDependencyContainer container);

        /// <summary>
        /// Takes plain Type values, so nothing checks at compile time that mappedTo can be assigned
        /// to registered.
        /// </summary>
        void RegisterType(Type registered, Type mappedTo);

        void RegisterType<T>() where T : class;

        void RegisterType<TRegistered, TMappedTo>()
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterType<TRegistered, TMappedTo>(RegisterOptions options)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterType<TRegistered, TMappedTo>(string name)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        /// <summary>
        /// The factory delegate receives two Type values, a string and an object array, and returns
        /// the object to use.
        /// </summary>
        void RegisterType<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterType<TRegistered, TMappedTo>(params object[] parameters)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        /// <summary>
        /// In RegisterType&lt;A, B&gt;("x", 1), C# binds "x" to name here, because the conversion
        /// from string to string beats string to object in the params-only overload. A lone string
        /// argument selects the name-only overload instead, because a candidate applicable without
        /// expanding its params array is preferred.
        /// </summary>
        void RegisterType<TRegistered, TMappedTo>(string name, params object[] parameters)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterType<TRegistered, TMappedTo>(Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterType<TRegistered, TMappedTo>(string name, Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton(Type registered, Type mappedTo);

        void RegisterTypeAsSingleton(Type registered, Type mappedTo, string name);

        void
            RegisterTypeAsSingleton(Type registered, Type mappedTo, Func<Type, Type, string, object[], object> factory, object[] parameters);

        void RegisterTypeAsSingleton<T>() where T : class;

        void RegisterTypeAsSingleton<T>(Func<Type, Type, string, object[], object> factory) where T : class;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>()
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(string name)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(string name, params object[] parameters)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(params object[] parameters)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(RegisterOptions options)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Tuple<string, object>[]> parametersFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        /// <summary>
        /// With a lambda argument, C# chooses among these overloads by return type. A lambda
        /// returning object[] also fits the Func&lt;object&gt; overload, and the exact match makes
        /// this overload win; tuple-array lambdas pick their own overloads the same way.
        /// </summary>
        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<object[]> parametersFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Tuple<Type, object>[]> parametersFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<object> factory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterTypeAsSingleton<TRegistered, TMappedTo>(Func<Type, Type, string, object[], object> factory,
                                                             object[] parameters)
            where TRegistered : class
            where TMappedTo : class, TRegistered;

        void RegisterInstance<T>(T instance) where T : class;

        void RegisterInstance<T>(T instance, string name) where T : class;

        void RegisterInstance(Type registered, object instance);
    }
}
