/*
 * Pairs a message id with a scenario id, both stored as long.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageParameters
    {
        public long Id { get; set; }

        public long ScenarioId { get; set; }
    }

}
