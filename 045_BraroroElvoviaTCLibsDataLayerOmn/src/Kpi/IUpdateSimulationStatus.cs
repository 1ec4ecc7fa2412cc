using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    /// <summary>
    /// Command that updates the status of a simulation.
    /// </summary>
    public interface IUpdateSimulationStatus : ICommand<SimulationDto>
    {
    }
}
