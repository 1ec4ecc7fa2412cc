/*
 * Declares one call that records an ExportLogDto and returns nothing.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface IExportLogAgent
    {
        void LogExportedData(ExportLogDto dto);
    }
}
