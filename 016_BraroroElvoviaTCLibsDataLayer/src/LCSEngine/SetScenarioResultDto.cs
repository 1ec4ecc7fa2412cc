/*
 * Outcome of setting a scenario: the resulting scenario id and a message text.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class SetScenarioResultDto
    {
        #region Interface

        public long ScenarioId { get; set; }
        public string ResMessage { get; set; }

        #endregion
    }
}
