/*
 * Registers export logging for the traffic event manager: the export log provider as a singleton
 * named "Omnia", and ExportLogInsert as the insert command for ExportLogDto, which that provider
 * resolves when logging. It returns the factory for chaining.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.TrafficEventManager
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerTrafficEventManager(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IExportLogProvider, ExportLogProvider>("Omnia");

            dependencyFactory.RegisterType<IInsertCommand<ExportLogDto>, ExportLogInsert>();

            return dependencyFactory;
        }
    }
}
