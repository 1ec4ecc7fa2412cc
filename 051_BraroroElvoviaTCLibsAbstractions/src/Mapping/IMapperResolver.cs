using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    /// <summary>
    /// The mapper the libraries call; it hands every call to the registered IMapperInnerResolver.
    /// </summary>
    public interface IMapperResolver
    {
        void RegisterMappings(IEnumerable<IMapperConfig> mappers);

        /// <summary> The mapping configurations last registered. </summary>
        IEnumerable<IMapperConfig> Mappers { get; }

        TDestination Map<TDestination>(object source);

        TDestination Map<TDestination>(object source, Action<TDestination> afterMap);

        TDestination Map<TSource, TDestination>(TSource source, Action<TSource, TDestination> afterMap);

        object Map(object source, Type sourceType, Type destinationType);

        object Map(object source, Type sourceType, Type destinationType, Action<object, object> afterMap);

        object Map(object source, object destination, Type sourceType, Type destinationType);
    }
}
