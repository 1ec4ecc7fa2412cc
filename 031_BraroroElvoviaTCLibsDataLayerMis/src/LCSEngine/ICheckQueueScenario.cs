/*
 * Extends IQuery<CheckQueueScenarioDto> with one settable input, a long ScenarioId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface ICheckQueueScenario : IQuery<CheckQueueScenarioDto>
    {
        long ScenarioId { get; set; }
    }
}
