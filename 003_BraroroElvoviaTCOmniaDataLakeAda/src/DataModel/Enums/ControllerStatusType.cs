/*
 * Controller states in two runs, 0 to 9 and 100 to 103, with 999 set apart.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    public enum ControllerStatusType
    {
        /// <summary>
        /// Being zero, NO_INFO is the default value.
        /// </summary>
        NO_INFO = 0,
        ON = 1,
        POWER_UP = 2,
        DARK = 3,
        FLASH = 4,
        PARTIAL_FLASH = 5,
        ALL_RED = 6,
        FAILURE_MODE_DARK = 7,
        FAILURE_MODE_FLASH = 8,
        PARTIAL_DARK = 9,
        TIMEOUT = 100,
        ERROR = 101,
        BUSY = 102,
        BLOCKED = 103,
        ERROR_IN_TRASLATE = 999
    }
}
