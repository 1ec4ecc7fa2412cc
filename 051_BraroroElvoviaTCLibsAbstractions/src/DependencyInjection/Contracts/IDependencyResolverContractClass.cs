/*
 * Gives the IDependencyResolver members stub bodies that return null, ResolveAll included, so
 * every resolve here yields no object. The two overloads taking name-value tuples are left
 * abstract, which keeps this class and the stubs derived from it abstract until a subclass
 * supplies them.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Contracts
{
    // ReSharper disable once InconsistentNaming
    internal abstract class IDependencyResolverContractClass : IDependencyResolver
    {
        #region IDependencyResolver implementation

        public object Resolve(Type type)
        {
            return null;
        }

        public object Resolve(Type type, string name)
        {
            return null;
        }

        public T Resolve<T>() where T : class
        {
            return null;
        }

        public T Resolve<T>(T defaultValue) where T : class
        {
            return null;
        }

        public T Resolve<T>(params Tuple<string, object>[] parameters) where T : class
        {
            return null;
        }


        public object[] ResolveAll()
        {
            return null;
        }

        public IList<T> ResolveAll<T>() where T : class
        {
            return null;
        }


        public T Resolve<T>(string name) where T : class
        {
            return null;
        }

        /// <summary>
        /// Abstract rather than stubbed, so a concrete subclass must implement this and the next
        /// member.
        /// </summary>
        public abstract T Resolve<T>(string name, params Tuple<string, object>[] parameters) where T : class;

        public abstract IList<T> ResolveAll<T>(params Tuple<string, object>[] parameters) where T : class;

        #endregion
    }
}
