/*
 * Object-mapping engine contract. Mapper configurations are registered through RegisterMappers,
 * then Map converts a source to a destination type, optionally into an existing destination object
 * or with an afterFunction callback that receives two objects.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    public interface IMapperInnerResolver
    {
        TDestination Map<TDestination>(object source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);

        TDestination Map<TDestination>(object source, Action<object, object> afterFunction);

        object Map(object source, object destination, Type sourceType, Type destinationType, Action<object, object> afterFunction);

        void RegisterMappers(IEnumerable<IMapperConfig> mappers);
    }
}
