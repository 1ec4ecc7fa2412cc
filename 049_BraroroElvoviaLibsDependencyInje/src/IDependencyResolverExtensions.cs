/*
 * Convenience wrappers over IDependencyResolver that adapt argument shapes and add generic
 * IsRegistered forms.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public static class IDependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver dependencyResolver, params (Type, object)[] parameters)
            where T : class
        {
            // Each (type, value) pair becomes (type, null name, value) before reaching the
            // resolver's parameter overload.
            return dependencyResolver.Resolve<T>(parameters.Select(p => (p.Item1, (string) null, p.Item2)).ToArray());
        }

        /// <summary>
        /// Turns a null result into an ArgumentException naming the requested name and type, so
        /// callers get either a value or a failure.
        /// </summary>
        public static T ResolveNotNull<T>(this IDependencyResolver dependencyResolver, string name) where T : class
        {
            var logger = dependencyResolver.Resolve<T>(name);
            if (logger == null)
            {
                throw new ArgumentException(name + " for " + typeof(T).FullName + " not found");
            }

            return logger;
        }

        public static bool IsRegistered<T>(this IDependencyResolver dependencyResolver)
        {
            return dependencyResolver.IsRegistered(typeof(T));
        }

        public static bool IsRegistered<T>(this IDependencyResolver dependencyResolver, string name)
        {
            return dependencyResolver.IsRegistered(typeof(T), name);
        }
    }
}
