/*
 * Registers the asset association pieces with the dependency factory: the mapping profile as a
 * named singleton IMapperConfig, the provider under its full type name, and the select query that
 * the provider receives. Returns the same factory so registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	internal static class DependencyFactoryExtensions
	{
		internal static IDependencyFactory UseDataLayerAssetAssociation(this IDependencyFactory dependencyFactory)
		{
			dependencyFactory.RegisterTypeAsSingleton<Abstractions.Mapping.IMapperConfig, AssetAssociationMappings>(typeof(AssetAssociationMappings).FullName);
			dependencyFactory.RegisterType<IDetectionUnitLogicalNodeProvider, DetectionUnitLogicalNodeProvider>(typeof(DetectionUnitLogicalNodeProvider).FullName);
			dependencyFactory.RegisterType<IDetectionUnitLogicalNodeSelect, DetectionUnitLogicalNodeSelect>();

			return dependencyFactory;
		}
	}
}
