using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    /// <summary>
    /// Dependency factory extension to inject types.
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Configures the dependency for the the data layer.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory.</param>
        /// <returns>The modified dependency factory.</returns>
        internal static IDependencyFactory UseDataLayerDynamicContent(this IDependencyFactory dependencyFactory)
        {
            //// mappings
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DynamicContentMappings>(typeof(DynamicContentMappings).FullName);

            // Named "Mistic", like the other providers in this layer.
            dependencyFactory.RegisterTypeAsSingleton<IDynamicContentProvider, DynamicContentProvider>("Mistic");

            //commands
            dependencyFactory.RegisterType<DataAccess.IQuery<dto.SDynamicContentDto>,SDynamicContentSelect>();
            // The name "DynamicContentVMSDto" must match the one DynamicContentProvider.Insert
            // passes to Resolve, or resolution fails.
            dependencyFactory.RegisterType<IDynamicContentInsert, DynamicContentInsert>("DynamicContentVMSDto");
            
            return dependencyFactory;
        }
    }
}
