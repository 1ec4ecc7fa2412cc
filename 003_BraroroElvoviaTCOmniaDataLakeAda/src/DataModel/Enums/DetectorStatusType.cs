/*
 * Detector states start at -1, so the default value zero is UP, not NO_INFO.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    /// <summary>
    /// Detector Status
    /// </summary>
    public enum DetectorStatusType
    {
        NO_INFO = -1, UP = 0, DOWN = 1, DOWN_BY_USER = 2, TIMED_OUT = 3, FORCED = 4
    }
}
