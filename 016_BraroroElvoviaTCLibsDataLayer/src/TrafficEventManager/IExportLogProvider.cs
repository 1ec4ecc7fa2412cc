/*
 * Declares the same export logging call as IExportLogAgent, returning nothing.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface IExportLogProvider
    {
        void LogExportedData(ExportLogDto dto);
    }
}
