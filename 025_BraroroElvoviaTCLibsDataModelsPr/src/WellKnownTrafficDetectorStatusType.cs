/*
 * Defines the protobuf enum of traffic detector states, from working through failed,
 * user-disabled, timed out and forced.
 */
using Google.Protobuf.Reflection;
using Braroro.Elvovia.TC.Libs.Abstractions;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public enum WellKnownTrafficDetectorStatusType
    {
        /// <summary>
        /// OriginalName holds each value's name in the protobuf schema, which Google.Protobuf uses
        /// for name lookup.
        /// </summary>
        [OriginalName("WellKnownTrafficDetectorStatusType_Up")]
        Up = 0,
        /// <summary>
        /// Up, not NoInfo, holds zero, so an unset protobuf field of this type reads as Up.
        /// </summary>
        [OriginalName("WellKnownTrafficDetectorStatusType_NoInfo")]
        NoInfo = -1,
        [OriginalName("WellKnownTrafficDetectorStatusType_Down")]
        Down = 1,
        [OriginalName("WellKnownTrafficDetectorStatusType_DownByUser")]
        DownByUser = 2,
        [OriginalName("WellKnownTrafficDetectorStatusType_TimedOut")]
        TimedOut = 3,
        [OriginalName("WellKnownTrafficDetectorStatusType_Forced")]
        Forced = 4
    }
}
