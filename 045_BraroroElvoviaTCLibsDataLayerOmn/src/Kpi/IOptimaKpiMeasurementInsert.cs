using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    /// <summary>
    /// Command that inserts an Optima KPI measurement.
    /// </summary>
    public interface IOptimaKpiMeasurementInsert : ICommand<OptimaKpiMeasurementDto>
    {
    }
}
