/*
 * Creates objects of a type by reflection from supplied arguments. One path matches arguments to
 * constructor parameters by name and position. The other goes by type: it tries GetConstructor
 * first and then the type's single public constructor, where a resolver callback supplies any
 * parameter that no argument covers. GetCtrParamers makes that choice, and the typed InvokeCtr
 * overloads invoke what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    internal static class ConstructorHelper
    {
        public static object InvokeCtr(this Type mappedTo, Tuple<string, object>[] parameters)
        {
            if (parameters == null)
            {
                throw new InvalidOperationException("Name-Value parameters can't be null");
            }

            // A constructor matches only with an equal parameter count and, at each index, a
            // parameter name equal to the pair's name: for (string host, int port), [("host", h),
            // ("port", p)] matches but the reversed order does not, and the first match in
            // GetConstructors order wins.
            var constructorInfo = mappedTo.GetConstructors().FirstOrDefault(ctr =>
                ctr.GetParameters().Count() == parameters.Length &&
                ctr.GetParameters().ToList().Select((param, index) => param.Name == parameters[index].Item1 ? 1 : 0)
                    .Sum() == parameters.Length);

            if (constructorInfo == null)
            {
                throw new ArgumentException(
                    "No public constructor was found for: " + string.Join(", ", parameters.Select(p =>
                        p.Item1 + ":" + p.Item2?.GetType().FullName)));
            }

            return constructorInfo.Invoke(parameters.Select(p => p.Item2).ToArray());
        }

        public static object InvokeCtr(this Type mappedTo, object[] parameters, Func<Type, object> resolver)
        {
            return mappedTo.InvokeCtr(parameters.Select(p => new Tuple<Type, object>(p.GetType(), p)).ToArray(),
                resolver);
        }

        public static object InvokeCtr(this Type mappedTo, Tuple<Type, object>[] parameters, Func<Type, object> resolver)
        {
            var (constructorInfo, parametersList) = mappedTo.GetCtrParamers(parameters, resolver);
            return constructorInfo.Invoke(parametersList.Select(p => p.Item2).ToArray());
        }

        public static (ConstructorInfo, (string, object)[]) GetCtrParamers(this Type mappedTo,
            Tuple<Type, object>[] parameters, Func<Type, object> resolver)
        {
            if (parameters == null)
            {
                throw new ArgumentException("Type-Value parameters can't be null");
            }

            var constructor = mappedTo.GetConstructor(parameters.Select(p => p.Item1).ToArray());
            if (constructor != null)
            {
                return (constructor,
                    constructor.GetParameters().Select((p, index) => (p.Name, parameters[index].Item2)).ToArray());
            }

            // With no direct match, the fallback below is tried only when the type has exactly one
            // public constructor; otherwise the call fails here.
            if (constructor == null && mappedTo.GetConstructors().Count() != 1)
            {
                throw new ArgumentException("No public constructor was found for types: " +
                                            string.Join(", ", parameters.Select(p => p.Item1.FullName)));
            }

            constructor = mappedTo.GetConstructors()[0];
            var pList = parameters.ToList();
            var list = new List<(string, object)>();
            // Each parameter, in declaration order, takes the first remaining argument of an equal
            // type, which is then removed, so same-typed arguments fill same-typed parameters in
            // the order given; others come from the resolver. For (ILog log, string a, string b)
            // and string arguments "x", "y": log is resolved, a = "x", b = "y".
            foreach (var p in constructor.GetParameters())
            {
                var par = pList.FirstOrDefault(x => x.Item1.Equals(p.ParameterType));
                if (par != null)
                {
                    list.Add((p.Name, par.Item2));
                    pList.Remove(par);
                    continue;
                }

                list.Add((p.Name, resolver(p.ParameterType)));
            }

            // An argument that no parameter consumed makes the call fail instead of being silently
            // dropped.
            if (pList.Any())
            {
                throw new ArgumentException("No public constructor was found for types: " +
                                            string.Join(", ", parameters.Select(p => p.Item1.FullName)));
            }

            return (constructor, list.ToArray());
        }
    }
}
