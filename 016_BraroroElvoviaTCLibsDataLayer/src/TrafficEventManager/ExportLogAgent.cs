/*
 * Writes an export log entry through the first IExportLogProvider only.
 */
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class ExportLogAgent: IExportLogAgent
    {
        private readonly IDataProviderManager providerManager;

        public ExportLogAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public void LogExportedData(ExportLogDto dto)
        {
            // First throws InvalidOperationException when no provider is registered; any further
            // providers never receive the entry.
            this.providerManager.GetProviders<IExportLogProvider>().First().LogExportedData(dto);
        }
    }
}
