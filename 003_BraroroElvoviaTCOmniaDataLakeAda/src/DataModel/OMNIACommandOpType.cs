namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// Operating mode byte of an OMNIA controller command; ISOLATED and CENTRALIZED take the values
    /// of the same modes in ControllerOperatingModeType.
    /// </summary>
    public enum OMNIACommandOpType : byte
    {
        OMNIA_OPERATING_MODE_NORMAL = 0,
        OMNIA_OPERATING_MODE_ISOLATED = 3,
        OMNIA_OPERATING_MODE_TIMEPLAN = 4,
        OMNIA_OPERATING_MODE_CENTRALIZED = 6
    }
}
