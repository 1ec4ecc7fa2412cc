/*
 * Adapts AutoMapper's static Mapper to the IMapperInnerResolver contract. RegisterMappers rebuilds
 * the one process-wide configuration from the given configs, and each Map overload forwards to
 * that same static Mapper. RegisterMappers must therefore run before any Map call, and a later
 * call replaces all earlier maps. Each Map overload catches any exception and rethrows it as
 * MappingException with the same message, keeping the original as the inner exception.
 */
namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::AutoMapper;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Represents an implementation of <see cref="IMapperInnerResolver"/> abstraction layer.
    /// </summary>
    public class AutoMapperResolver : IMapperInnerResolver
    {
        #region IMapperInnerResolver

        /// <inheritdoc />
        void IMapperInnerResolver.RegisterMappers(IEnumerable<IMapperConfig> mappers)
        {
            // Clears the static configuration, so a repeated RegisterMappers call starts from an
            // empty set of maps instead of stacking on the previous one.
            Mapper.Reset();

            Mapper.Initialize(cfg =>
            {
                // AutoMapper 8 takes every extension method System.Linq.Enumerable declares, private
                // ones included, as source extension methods; on .NET 7 and later some private ones
                // carry generic constraints, and building a map for a type with generic interfaces
                // then fails. Only the public ones are kept.
                var methods = typeof(Profile).GetField("_sourceExtensionMethods", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(cfg) as List<System.Reflection.MethodInfo>;
                methods?.RemoveAll(m => !m.IsPublic);
                // Cast<Profile> requires every config passed in to derive from Profile, as
                // MapperConfigBase does; any other IMapperConfig throws InvalidCastException here,
                // inside Initialize.
                mappers.ToList().Cast<Profile>().ToList().ForEach(m => cfg.AddProfile(m));
            });
        }

        /// <inheritdoc />
        public TDestination Map<TDestination>(object source)
        {
            try
            {
                return Mapper.Map<TDestination>(source);
            }
            catch (Exception exc)
            {
                throw new MappingException(exc.Message, exc);
            }
        }

        /// <inheritdoc />
        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            try
            {
                return Mapper.Map(source, destination);
            }
            catch (Exception exc)
            {
                throw new MappingException(exc.Message, exc);
            }
        }

        /// <inheritdoc />
        public TDestination Map<TDestination>(object source, Action<object, object> afterFunction)
        {
            try
            {
                // AfterMap calls afterFunction with the source and the newly built destination
                // once its members have been mapped.
                return Mapper.Map<TDestination>(source, opt => opt.AfterMap((src, dest) => afterFunction(src, dest)));
            }
            catch (Exception exc)
            {
                throw new MappingException(exc.Message, exc);
            }
        }

        /// <inheritdoc />
        public object Map(object source, object destination, Type sourceType, Type destinationType, Action<object, object> afterFunction)
        {
            try
            {
                // Picks the overload from two null checks: with no destination AutoMapper creates
                // a new instance, with one it fills that instance; afterFunction decides whether
                // an AfterMap option is added.
                if (destination == null && afterFunction == null)
                {
                    return Mapper.Map(source, sourceType, destinationType);
                }

                if (destination == null && afterFunction != null)
                {
                    return Mapper.Map(source, sourceType, destinationType, opt => opt.AfterMap((src, dest) => afterFunction(src, dest)));
                }

                // Reached only with a non-null destination, which is filled in place and also
                // returned.
                return afterFunction == null ? Mapper.Map(source, destination, sourceType, destinationType) : Mapper.Map(source, destination, sourceType, destinationType, opt => opt.AfterMap((src, dest) => afterFunction(src, dest)));
            }
            catch (Exception exc)
            {
                throw new MappingException(exc.Message, exc);
            }
        }
    }

    #endregion IMapperInnerResolver
}
