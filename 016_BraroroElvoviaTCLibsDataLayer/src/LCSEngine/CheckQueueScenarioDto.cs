/*
 * Carries whether a queued scenario may be deleted.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class CheckQueueScenarioDto
    {
        #region Interface

        public bool CanBeDeleted { get; set; }

        #endregion
    }
}
