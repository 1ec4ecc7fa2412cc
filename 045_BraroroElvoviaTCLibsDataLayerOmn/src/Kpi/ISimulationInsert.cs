using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    /// <summary>
    /// Command that inserts or updates a simulation.
    /// </summary>
    public interface ISimulationInsert : ICommand<SimulationDto>
    {
    }
}
