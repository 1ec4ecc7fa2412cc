using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    /// <summary>
    /// Command that inserts a simulation group.
    /// </summary>
    public interface ISimulationGroupInsert : ICommand<SimulationGroupDto>
    {
    }
}
