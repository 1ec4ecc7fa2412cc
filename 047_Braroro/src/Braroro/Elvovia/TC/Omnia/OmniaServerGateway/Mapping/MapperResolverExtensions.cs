using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway
{
    internal static class MapperResolverExtensions
    {
        /// <summary>
        /// Maps and then runs each after-map action in order on the source and the new destination.
        /// </summary>
        public static TDestination Map<TSource, TDestination>(this IMapperResolver mapperResolver, TSource source, Action<TSource, TDestination>[] afterMaps)
        {
            return mapperResolver.Map<TSource, TDestination>(source, (src, dest) => Array.ForEach(afterMaps, a => a(src, dest)));
        }
    }
}
