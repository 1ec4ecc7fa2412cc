namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Provides extension methods for <see cref="IDependencyFactory"/> interface if you want to use AutoMapper for mapping inside software platform.
    /// </summary>
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Use the AutoMapper wrapper inside software platform.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory instance.</param>
        /// <returns><see cref="IDependencyFactory"/> instance.</returns>
        public static IDependencyFactory UseAutoMapper(this IDependencyFactory dependencyFactory)
        {
            // One resolver instance is shared for the whole container; this is consistent with it
            // holding no state of its own, since all configuration lives in the static Mapper.
            dependencyFactory.RegisterTypeAsSingleton<IMapperInnerResolver, AutoMapperResolver>();

            return dependencyFactory;
        }
    }
}
