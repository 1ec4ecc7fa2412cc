/*
 * Operating modes a controller can report, each with an explicit number, so reordering members
 * never changes their values.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    public enum ControllerOperatingModeType
    {
        /// <summary>
        /// Being zero, NO_INFO is this enum's default value.
        /// </summary>
        NO_INFO = 0,
        MANUAL = 1,
        LINKED = 2,
        ISOLATED = 3,
        COORDINATED = 4,
        CONTROLLED_MANUAL_MODE = 5,
        CENTRALISED = 6,
        CONTROLLED_LOCAL_MODE = 7,
        FORCED = 8,
        FAILURE = 9,
        TRAFFIC_BASED = 10,
        POWER_UP = 11,
        EMERGENCY = 12,
        ERROR_IN_TRASLATE = 999
    }
}
