/*
 * Registers the Omnia operative status parts with the dependency factory: the AutoMapper
 * configuration, the provider and the camera insert command. It returns the same factory so that
 * calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.OperationStatus;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
    /// <summary>
    /// Dependency factory extensions
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Uses the data layer operation status.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory.</param>
        /// <returns></returns>
        internal static IDependencyFactory UseDataLayerOperationStatus(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, OperativeStatusMappings>(typeof(OperativeStatusMappings).FullName);
            dependencyFactory.RegisterType<IOperativeStatusProvider, OperativeStatusProvider>("Omnia");
            // The key is the asset type's name, which is also the key
            // OperativeStatusProvider.Insert resolves with, so CameraDetection statuses resolve to
            // this insert command.
            dependencyFactory.RegisterType<IOperativeStatusInsert, CameraOperativeStatusInsert>(AssetType.CameraDetection.ToString());
            return dependencyFactory;
        }
    }
}
