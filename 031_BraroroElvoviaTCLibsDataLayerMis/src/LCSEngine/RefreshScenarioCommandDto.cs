/*
 * Input of RefreshScenarioCommand: the scenario to change and its new stop time.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public class RefreshScenarioCommandDto
    {
        public long ScenarioId { get; set; }
        public DateTime StopTime { get; set; }
    }
}
