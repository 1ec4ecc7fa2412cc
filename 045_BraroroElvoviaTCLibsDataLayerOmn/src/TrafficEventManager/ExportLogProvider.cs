/*
 * Logs exported data by resolving the registered insert command for ExportLogDto and executing it
 * with the given DTO. The command is resolved anew on each call, so the provider holds only the
 * resolver.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.TrafficEventManager
{
    public class ExportLogProvider : IExportLogProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        public ExportLogProvider(IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver;
        }

        public void LogExportedData(ExportLogDto dto)
        {
            dependencyResolver.Resolve<IInsertCommand<ExportLogDto>>().Execute(dto);
        }
    }
}
