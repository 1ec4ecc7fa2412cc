using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    /// <summary>
    /// Command that inserts a KPI measurement.
    /// </summary>
    public interface IKpiMeasurementInsert : ICommand<KpiMeasurementDto>
    {
    }
}
