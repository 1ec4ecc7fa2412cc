/*
 * Enums that give fixed numeric codes to work-order fields and to device states: status,
 * command-result and operative-mode values for traffic light controllers, and status values for
 * detectors, signs, weather stations, parking, tunnels and support units. Most start with a NoInfo
 * member, usually at 0, and many set their values explicitly, so the numbers themselves are what
 * other code relies on.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownWorkOrderType
    {
        /// <summary>
        /// No values are set, so AssetNumber is 0 and SiteId is 7.
        /// </summary>
        AssetNumber,
        WorkType,
        Priority,
        Description,
        ProblemCode,
        FailureCode,
        AlarmIstanceId,
        SiteId
    }

    public enum WellKnownIncidentSupporUnitStatusType
    {
        NoInfo = 0,
        /// <summary>
        /// Members after NoInfo count on from it, so OnDuty is 1 and Depot is 4.
        /// </summary>
        OnDuty,
        OnDutyOutOfArea,
        Emergency,
        Depot
    }

    public enum WellKnownTrafficLightControllerStatusType
    {
        NoInfo = 0,

        On = 1,

        PowerUp = 2,

        Dark = 3,

        Flash = 4,

        PartialFlash = 5,

        AllRed = 6,

        FailureModeDark = 7,

        FailureModeFlash = 8,

        PartialDark = 9,

        /// <summary>
        /// Values jump from 9 to 100 here, so codes 100 to 103 and 999 sit apart from the state
        /// codes 0 to 9.
        /// </summary>
        Timeout = 100,

        Error = 101,

        Busy = 102,

        Blocked = 103,

        ErrorInTranslate = 999,
    }

    public enum WellKnownTrafficLightControllerCommandResultType
    {
        NoInfo = 0,

        Executed = 1,

        Acknowledged = 2,

        ErrorCommunication = 3,

        ErrorCommandInvalid = 4,

        ErrorCommandInhibited = 5,

        ErrorTlcNotFound = 6,

        Delayed = 7,

        Overridden = 8,

        TimedOut = 9,

        Cancelled = 10,

        ErrorGeneric = 11,

        Sent = 12,
    }

    public enum WellKnownTrafficLightControllerOperativeModeType
    {
        NoInfo = 0,

        Manual = 1,

        Linked = 2,

        Isolated = 3,

        Coordinated = 4,

        ControlledManualMode = 5,

        Centralised = 6,

        ControlledLocalMode = 7,

        Forced = 8,

        Failure = 9,

        TrafficBased = 10,

        PowerUp = 11,

        Emergency = 12,

        ErrorInTraslate = 999,
    }          

    public enum WellKnownLaneControlSignStatusType
    {
        /// <summary>
        /// Up is 0, so the default value of this enum reads as Up rather than as an unknown state.
        /// </summary>
        Up = 0,

        Down = 10,

        NoData = 20,

        DiagnoKo = 100,

        DiagnoKoDisabling = 200,

        Unknown = 999,
    }

    public enum WellKnownTrafficDetectorStatusType
    {
        /// <summary>
        /// NoInfo is -1, so the default value of this enum is Up, not NoInfo.
        /// </summary>
        NoInfo = -1,

        Up = 0,

        Down = 1,

        DownByUser = 2,

        TimedOut = 3,

        Forced = 4,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Ok,
        /// <summary>
        /// Ok follows Forced (4) and takes 5, so CommunicationError is 6.
        /// </summary>
        CommunicationError
    }

    public enum WellKnownTrafficDetectorAlarmKeyType
    {
        VehicleDetector = 0,
        PushButton = 1
    }

    public enum WellKnownRoadWeatherStationStatusType
    {
        NoInfo = 0,
        Up,
        Down,
    }

    public enum WellKnownEnvironmentSensorStatusType
    {
        NoInfo = 0,
        Up,
        Down,
    }

    public enum WellKnownVariableMessageSignStatusType
    {
        NoInfo = 0,
        Up,
        Down,
        PartialUp,
        Failure
    }

    public enum WellKnownParkingSignStatusType
    {
        NoInfo = 0,
        Up,
        Down,
        /// <summary>
        /// By implicit numbering UpSomeLedNotWorking is 3 and Other is 6.
        /// </summary>
        UpSomeLedNotWorking,
        UpAlmostLedNotWorking,
        NoData,
        Other
    }

    public enum WellKnownVideoBasedIncidentDetectorStatusType
    {
        NoInfo = 0,
        Up,
        Down
    }

    public enum WellKnownOverHeightVehicleDetectorStatusType
    {
        NoInfo = 0,
        Up,
        Down
    }

    public enum WellKnownLicencePlateDetectorStatusType
    {
        NoInfo = 0,
        Up,
        Down
    }

    public enum WellKnownParkingHouseStatusType
    {
        NoInfo = 0,
        Faulty = 1,
        Free = 2,
        Full = 3,
        AlmostFull = 4,
        Closed = 5,
        Other = 6
    }

    public enum WellKnownTunnelStatusType
    {
        NoInfo = 0,
        Normal = 1,
        Close = 2,
        Incident = 3
    }
}
