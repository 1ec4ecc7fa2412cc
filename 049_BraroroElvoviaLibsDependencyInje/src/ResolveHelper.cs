/*
 * Builds an instance of a type through reflection by picking one of its public constructors and
 * invoking it with supplied arguments. Named arguments pick a constructor by parameter names,
 * while typed or plain values pick one by exact parameter types; factory overloads call their
 * factory once and reject a null result.
 */
using System;
using System.Linq;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    internal static class ResolveHelper
    {
        #region Object Resolve
        public static object Resolve(this Type mappedTo, Func<Tuple<string, object>[]> parameters)
        {
            var paramsNamed = parameters() ?? throw new InvalidOperationException("Name-Value parameters factory can't return null");

            // Takes the first constructor whose parameter count matches and whose every parameter
            // name equals the name at the same index, so arguments named (id, name) fit only a
            // constructor declaring id then name.
            var ctor = mappedTo.GetConstructors().FirstOrDefault(ctr =>
            {
                if (ctr.GetParameters().Count() != paramsNamed.Length)
                {
                    return false;
                }

                var paramsCheck = ctr.GetParameters().ToList().Select((param, index) => param.Name == paramsNamed[index].Item1 ? 1 : 0);
                return paramsCheck.Sum() == paramsNamed.Length;
            });

            return ctor.Invoke(paramsNamed.Select(t => t.Item2).ToArray());
        }

        public static object Resolve(this Type mappedTo, Func<Tuple<Type, object>[]> parameters) =>
            Resolve(mappedTo, parameters() ?? throw new InvalidOperationException("Type-Value parameters factory can't return null"));

        public static object Resolve(this Type mappedTo, Func<object[]> parameters) =>
            Resolve(mappedTo, parameters() ?? throw new InvalidOperationException("Value parameters factory can't return null"));

        public static object Resolve(this Type mappedTo, object[] parameters) =>
            Resolve(mappedTo, parameters.Select(t => new Tuple<Type, object>(t.GetType(), t)).ToArray());

        public static object Resolve(this Type mappedTo, Tuple<Type, object>[] parameters)
        {
            var ctor = mappedTo.GetConstructor(parameters.Select(t => t.Item1).ToArray());
            if (ctor == null)
            {
                throw new ArgumentException($"No public constructor was found for types: {string.Join(", " ,parameters.Select(t => t.Item1.FullName))}");
            }

            return ctor.Invoke(parameters.Select(t => t.Item2).ToArray());
        }
        #endregion
    }
}
