/*
 * Carries the id of the scenario that DeleteScenarioCommand removes.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class DeleteScenarioCommandDto
    {
        public long ScenarioId { get; set; }
    }
}
