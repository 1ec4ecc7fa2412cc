/*
 * Carries the insert external id and the wanted enabled state.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class ActivateScenarioCommandDto
    {
        public long ScenarioInsertExtId { get; set; }
        public bool Enabled { get; set; }
    }
}
