/*
 * Wraps an IMapperInnerResolver and adapts each Map overload to the inner mapper's calls,
 * supplying a null destination, a null afterMap callback or casts between object and the generic
 * types. RegisterMappings prepares each config's maps, passes the configs to the inner mapper and
 * keeps them in Mappers.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    public class MapperResolver : IMapperResolver
    {
        private readonly IMapperInnerResolver inner;

        public MapperResolver(IMapperInnerResolver inner)
        {
            // A null inner mapper fails here, at construction, rather than at the first Map call.
            this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        /// <summary>
        /// Each config declares its maps once (RegisterMappings fills its OneToOneMappings) before the
        /// inner mapper reads them.
        /// </summary>
        public void RegisterMappings(IEnumerable<IMapperConfig> mappers)
        {
            // Copied into a list so the enumerable is walked only once, and the same configs are
            // both registered and kept.
            var configs = new List<IMapperConfig>(mappers);
            // A config whose OneToOneMappings is already set is not registered again.
            configs.ForEach(m => { if (m.OneToOneMappings == null) m.RegisterMappings(); });
            inner.RegisterMappers(configs);
            Mappers = configs;
        }

        public IEnumerable<IMapperConfig> Mappers { get; private set; }

        public TDestination Map<TDestination>(object source) => inner.Map<TDestination>(source);

        public TDestination Map<TDestination>(object source, Action<TDestination> afterMap)
            => inner.Map<TDestination>(source, (src, dest) => afterMap((TDestination)dest));

        /// <summary>
        /// The callback's object arguments are cast back to TSource and TDestination, and no
        /// destination object is passed to the inner mapper.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source, Action<TSource, TDestination> afterMap)
            => (TDestination)inner.Map(source, null, typeof(TSource), typeof(TDestination), (src, dest) => afterMap((TSource)src, (TDestination)dest));

        public object Map(object source, Type sourceType, Type destinationType) => inner.Map(source, null, sourceType, destinationType, null);

        /// <summary>
        /// afterMap receives the source and the new destination once the map is done.
        /// </summary>
        public object Map(object source, Type sourceType, Type destinationType, Action<object, object> afterMap)
            => inner.Map(source, null, sourceType, destinationType, afterMap);

        public object Map(object source, object destination, Type sourceType, Type destinationType)
            => inner.Map(source, destination, sourceType, destinationType, null);
    }
}
