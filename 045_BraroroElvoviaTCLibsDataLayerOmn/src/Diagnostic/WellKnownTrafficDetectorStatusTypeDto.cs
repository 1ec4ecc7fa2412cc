namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    /// <summary>
    /// Represents the well known status types.
    /// <para>
    /// Devices may also report some non-standard values which can be dealt with by
    /// conversion to NoInfo.
    /// </para>
    /// </summary>
    public enum WellKnownTrafficDetectorStatusTypeDto
    {
        /// <summary>
        /// NoInfo is fixed at -1, so Up starts at 0 and Forced is 4. Any value outside these
        /// members should map to NoInfo.
        /// </summary>
        NoInfo = -1,
        Up,
        Down,
        DownByUser,
        TimedOut,
        Forced
    }
}
