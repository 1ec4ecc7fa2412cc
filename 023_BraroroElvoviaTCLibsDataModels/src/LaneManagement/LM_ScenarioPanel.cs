/*
 * Links one scenario id to one panel id.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.LaneManagement
{
    public class LM_ScenarioPanel
    {
        public int ScenarioId { get; set; }
        public int PanelId { get; set; }
    }
}
