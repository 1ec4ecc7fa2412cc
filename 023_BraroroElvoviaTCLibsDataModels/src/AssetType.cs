/*
 * Kinds of asset the data models deal with, from controllers and detectors to network elements and
 * administrative areas. Members up to Tunnel carry explicit numbers 0 to 57. The members after it
 * take implicit values counting on from 58, so Arc is 58 and Branch is 83.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Represents the AssetType enum
    /// </summary>
    public enum AssetType
    {
        /// <summary>
        /// None is zero, which is the default value of any AssetType field that is never assigned.
        /// </summary>
        None = 0,
        SystemArea = 1,
        TrafficRoadSideUnit = 2,
        TrafficLightController = 3,
        Intersection = 4,
        Road = 5,
        IntersectionMovement = 6,
        IntersectionTurn = 7,
        SignalGroup = 8,
        Lamp = 9,
        TrafficMeasurementStation = 10,
        TrafficDetector = 11,
        DetectionUnit = 12,
        Input = 13,
        Output = 14,
        VariableMessageSign = 15,
        Camera = 16,
        ParkingHouse = 17,
        Event = 18,
        Bus = 19,
        BusStop = 20,
        ParkingSign = 21,
        StreetLight = 22,
        EnvironmentSensor = 23,
        LicencePlateDetector = 24,
        Vehicle = 25,
        Incident = 26,
        SystemLog = 27,
        EmergencyRoute = 28,
        EmergencySector = 29,
        EmergencySegment = 30,
        InputOutputDevice = 31,
        VideoBasedIncidentDetector = 32,
        NetworkIntersection = 33,
        NetworkLane = 34,
        NetworkLink = 35,
        NetworkCarriageway = 36,
        NetworkPath = 37,
        NetworkRoad = 38,
        NetworkTurn = 39,
        AdministrativeArea = 40,
        Generic = 41,
        Network = 42,
        Adapter = 43,
        System = 44,
        BluetoothDetector = 45,
        RoadWeatherStation = 46,
        LaneControlSign = 47,
        OverHeightVehicleDetector = 48,
        OverWeightVehicleDetector = 49,
        OverSpeedVehicleDetector = 50,
        WeighStation = 51,
        RampMeter = 52,
        TollStation = 53,
        IncidentSupporUnit = 54,
        VideoWall = 55,
        Stage = 56,
        /// <summary>
        /// Tunnel, at 57, is the last explicit value, and the implicit members below continue
        /// counting from it.
        /// </summary>
        Tunnel = 57,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Arc,
        /// <summary>
        /// These values depend only on position, so inserting a member anywhere in this tail shifts
        /// every value after it; a new member keeps earlier values only if it goes after Branch.
        /// </summary>
        AssetRoadsideGroupCtrl,
        CCTVUnit,
        CameraDetection,
        Controller,
        DetectionStation,
        Detector,
        DiagnosticStatus,
        LicensePlateReader,
        LicensePlateRecognitionUnit,
        LprUnit,
        Meter,
        MeasurementStation,
        MisticPath,
        Parking,
        Path,
        Plan,
        RoadSideUnit,
        Sid,
        StaticPath,
        TrafficController,
        VbidUnit,
        VehicleDetector,
        VirtualBpi,
        Link,
        Branch
    }
}
