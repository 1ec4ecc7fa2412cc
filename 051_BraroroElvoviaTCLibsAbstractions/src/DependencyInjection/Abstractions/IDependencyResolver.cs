using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions
{
    /// <summary>
    /// Resolver to return an instance of the registered type
    /// </summary>
    public interface IDependencyResolver
    {
        /// <summary>
        /// Resolves the element with the given registration.
        /// </summary>
        /// <param name="type"> Type to resolve.</param>
        /// <returns>The resulting object. If resolution fails (because type). </returns>
        object Resolve(Type type);

        /// <summary>
        /// Resolves the element with the given registration.
        /// </summary>
        /// <param name="type"> Type to resolve.</param>
        /// <param name="name">Name to resolve.</param>
        /// <returns> The resulting object. If resolution fails (because type). </returns>
        object Resolve(Type type, string name);

        /// <summary>
        /// Resolves an instance of the default requested type from the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <returns> The retrieved object.</returns>
        T Resolve<T>() where T : class;

        /// <summary>
        /// Resolves an instance of the default requested type from the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <param name="name">Name for resolve object</param>
        /// <returns> The retrieved object.</returns>
        T Resolve<T>(string name) where T : class;

        /// <summary>
        ///  Resolves an instance of the default requested type from the container. Return default for type if resolve fails
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <returns> The retrieved object. </returns>
        T Resolve<T>(T defaultValue) where T : class;

        /// <summary>
        ///  Resolves an instance of the default requested type from the container. 
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <param name="parameters">Custom object not exist in container</param>
        /// <returns> The retrieved object. </returns>
        T Resolve<T>(params Tuple<string, object>[] parameters) where T : class;

        /// <summary>
        /// Resolves an instance of the default requested type from the container. 
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <param name="name">Name for resolve object</param>
        /// <param name="parameters">Custom object not exist in container</param>
        /// <returns> The retrieved object. </returns>
        T Resolve<T>(string name, params Tuple<string, object>[] parameters) where T : class;


        /// <summary>
        ///  Resolves a list of instance the default requested type registered with the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <returns> The list of objects.</returns>
        IList<T> ResolveAll<T>() where T : class;

        /// <summary>
        ///  Resolves a list of instance the default requested type registered with the container.
        /// </summary>
        /// <typeparam name="T">The type of object to get from the container.</typeparam>
        /// <param name="parameters">Custom object not exist in container</param>
        /// <returns> The list of objects.</returns>
        IList<T> ResolveAll<T>(params Tuple<string, object>[] parameters) where T : class;

        /// <summary>
        ///  Resolves a list of instance registered with the container.
        /// </summary>
        /// <returns>The list of objects. </returns>
        object[] ResolveAll();
    }
}
