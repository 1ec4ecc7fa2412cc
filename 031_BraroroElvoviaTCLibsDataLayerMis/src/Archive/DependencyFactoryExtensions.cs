/*
 * Wires the archive data layer into the dependency factory. It registers ArchiveMappings as a
 * singleton IMapperConfig named by its full type name, plus one asset provider each for variable
 * message signs, arcs and paths, with the query classes they take. VariableMessageSignProvider
 * resolves its insert, update and delete commands on each call rather than through its
 * constructor, so these four VMS registrations must stay in step with it. The method returns the
 * same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerArchive(this IDependencyFactory dependencyFactory)
        {
            // Mapping pattern
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ArchiveMappings>(typeof(ArchiveMappings).FullName);

            dependencyFactory.RegisterAssetProvider<VariableMessageSignProvider>(AssetType.VariableMessageSign, 1);

            dependencyFactory.RegisterType<IQuery<VariableMessageSignDto>, VariableMessageSignSelect>();
            dependencyFactory.RegisterType<IInsertCommand<VariableMessageSignDto>, VariableMessageSignInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<VariableMessageSignDto>, VariableMessageSignUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<VariableMessageSignDto>, VariableMessageSignDelete>();

            dependencyFactory.RegisterAssetProvider<ArcProvider>(AssetType.Arc, 1);
            dependencyFactory.RegisterType<IQuery<ArcDto>, ArcSelect>();
            dependencyFactory.RegisterAssetProvider<PathProvider>(AssetType.Path, 1);
            dependencyFactory.RegisterType<IQuery<PathDto>, PathSelect>();
            return dependencyFactory;
        }
    }
}
