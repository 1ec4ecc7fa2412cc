namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::AutoMapper;
    using global::AutoMapper.Configuration;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Represents base class of mappers register.
    /// </summary>
    public abstract class MapperConfigBase : Profile, IMapperConfig
    {
        #region IMapperConfig

        /// <summary>
        /// Register mappings for current object mapper. This method will be invoked before any mapping.
        /// </summary>
        protected abstract void OnRegisterMappings();

        /// <summary>
        /// Returns back One To One mapping.
        /// </summary>
        public Dictionary<Type, Type> OneToOneMappings { get; private set; }

        /// <summary>
        /// Returns back the One To One mapping types.
        /// </summary>
        public Dictionary<string, Type> MappedTypes { get; private set; }

        /// <inheritdoc/>
        public IEnumerable<ITypeMapping> RegisterMappings()
        {
            // Derived classes declare their CreateMap calls here; this must run before the type
            // maps are read, or the lists below come out empty.
            OnRegisterMappings();

            // Each configured source and destination pair becomes a TypeMapping, and the whole
            // list is returned to the caller for registration.
            var mappers = ((IProfileConfiguration)this).TypeMapConfigs.Select(m => (ITypeMapping)new TypeMapping(m.SourceType, m.DestinationType)).ToList();

            // Only source types mapped to exactly one destination are kept; a source with two
            // destinations has no one-to-one entry, and GetMapping throws for it.
            OneToOneMappings = mappers.GroupBy(m => m.SourceType).Where(g => g.Count() == 1).ToDictionary(g => g.Key, g => g.First().DestinationType);
            // Full names index every mapped source type, including those with several
            // destinations, so a type name can be resolved to its Type.
            MappedTypes = mappers.GroupBy(m => m.SourceType).ToDictionary(g => g.Key.FullName, g => g.Key);

            return mappers;
        }

        /// <inheritdoc/>
        public Type GetMapping(Type type)
        {
            // Both lookups depend on RegisterMappings having run; before that the dictionaries are
            // null.
            return OneToOneMappings.GetOrDefault(type) ?? throw new ArgumentException("One to One mapping not found for " + type.FullName);
        }

        /// <inheritdoc/>
        public Type GetMapping(string type)
        {
            // An unknown name and a name whose type has several destinations both end in the same
            // ArgumentException.
            return OneToOneMappings.GetOrDefault(MappedTypes.GetOrDefault(type)) ?? throw new ArgumentException("One to One mapping not found for " + type);
        }

        #endregion IMapperConfig

        #region Protected methods

        /// <summary>
        /// Represents Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <param name="source">The source.</param>
        /// <returns>Converted object to <see cref="TDestination"/>.</returns>
        protected static TDestination Map<TDestination>(object source)
        {
            // These helpers use the static Mapper directly, so they throw the engine's own
            // exceptions rather than MappingException.
            return Mapper.Map<TDestination>(source);
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        /// <returns>Converted object to <see cref="TDestination"/>.</returns>
        protected static TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            return Mapper.Map(source, destination);
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <param name="sources">The sources.</param>
        /// <param name="destination">The destination list.</param>
        protected static void Map<TSource, TDestination>(IEnumerable<TSource> sources, IList<TDestination> destination)
        {
            // A null source leaves the destination list untouched; a null destination list throws
            // when the first item is added.
            if (sources != null)
            {
                sources.ToList().ForEach(x => destination.Add(Map<TDestination>(x)));
            }
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <typeparam name="TKey">The destination key type.</typeparam>
        /// <param name="sources">The sources.</param>
        /// <param name="destination">The destination list.</param>
        protected static void Map<TSource, TDestination, TKey>(IDictionary<TKey, TSource> sources, IList<TDestination> destination)
        {
            if (sources != null)
            {
                // Only the value of each KeyValuePair is mapped, so the profile needs a map from
                // TSource.
                sources.ToList().ForEach(x => destination.Add(Map<TDestination>(x.Value)));
            }
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <param name="sources">The sources.</param>
        /// <returns>Collection with elements converted to destination type.</returns>
        protected static List<TDestination> Map<TSource, TDestination>(IEnumerable<TSource> sources)
        {
            // A null source yields null, not an empty list.
            return sources?.Select(x => Map<TDestination>(x)).ToList();
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <typeparam name="TKey">The destination key type.</typeparam>
        /// <param name="sources">The source.</param>
        /// <param name="keyFactory">The key factory.</param>
        /// <returns>Collection with elements converted to destination type.</returns>
        protected static Dictionary<TKey, TDestination> Map<TSource, TKey, TDestination>(IEnumerable<TSource> sources, Func<TSource, TKey> keyFactory)
        {
            // A repeated key makes ToDictionary throw ArgumentException, and the mapping stops
            // part way.
            return sources?.ToDictionary(x => keyFactory(x), x => Map<TDestination>(x));
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <typeparam name="TKey">The destination key type.</typeparam>
        /// <param name="sources">The source.</param>
        /// <param name="keyFactory">The key factory.</param>
        /// <param name="valueFactory">The value factory.</param>
        /// <returns>Collection with elements converted to destination type.</returns>
        protected static Dictionary<TKey, TDestination> Map<TSource, TKey, TDestination>(IEnumerable<TSource> sources, Func<TSource, TKey> keyFactory, Func<TSource, TDestination> valueFactory)
        {
            return sources?.ToDictionary(x => keyFactory(x), x => valueFactory(x));
        }

        /// <summary>
        /// Represents the Map method of <see cref="Mapper"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of source object.</typeparam>
        /// <typeparam name="TDestination">The destination type.</typeparam>
        /// <typeparam name="TKey">The destination key type.</typeparam>
        /// <param name="sources">The source.</param>
        /// <param name="getKey">The get key function.</param>
        /// <returns>Collection with elements converted to destination type.</returns>
        protected static Dictionary<TKey, TDestination> Map<TSource, TDestination, TKey>(IEnumerable<TSource> sources, Func<TSource, TKey> getKey)
        {
            return sources?.ToDictionary(x => getKey(x), x => Map<TDestination>(x));
        }

        #endregion Protected methods
    }
}
