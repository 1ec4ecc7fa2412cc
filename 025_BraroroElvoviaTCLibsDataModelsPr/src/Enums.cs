/*
 * Defines two enums that carry Protocol Buffers enum values in C#. Each member's OriginalName
 * attribute holds the name the proto definition uses, such as AssetType_Road. Google.Protobuf
 * reflection and its JSON formatting and parsing use that name when converting a value to and from
 * text. In binary messages only the integer value travels, so numbers and original names must both
 * stay as they are for existing data to keep reading back correctly.
 */
using System;
using Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>
    /// Kind of asset a message refers to, numbered without gaps from 0 to 57. Serialized data
    /// stores the number, so reordering or renumbering members changes what previously written
    /// values decode to. For example, a stored 5 would stop meaning Road. The grouping comments
    /// inside describe nearby members only loosely; they do not affect the values.
    /// </summary>
    public enum AssetType
    {
        #region Enum Values

        /// <summary>
        /// Zero is what an AssetType field or variable holds when nothing has been assigned. In
        /// proto3 it is also the value a parsed message reports when the field is absent, so None
        /// doubles as "not set".
        /// </summary>
        [OriginalName("AssetType_None")]
        None = 0,   //	AssetType_None	

        //Detection
        [OriginalName("AssetType_SystemArea")]
        SystemArea = 1, //	AssetType_SystemArea	
        [OriginalName("AssetType_TrafficRoadSideUnit")]
        TrafficRoadSideUnit = 2, //	AssetType_TrafficRoadSideUnit	
        [OriginalName("AssetType_TrafficLightController")]
        TrafficLightController = 3, //	AssetType_TrafficLightController	
        [OriginalName("AssetType_Intersection")]
        Intersection = 4, //	AssetType_Intersection	

        /// <summary>
        /// Road is a separate value from NetworkRoad (38), and Intersection (4) is separate from
        /// NetworkIntersection (33). Code that switches on asset type sees them as unrelated cases.
        /// </summary>
        [OriginalName("AssetType_Road")]
        Road = 5, //	AssetType_Road	
        [OriginalName("AssetType_IntersectionMovement")]
        IntersectionMovement = 6, //	AssetType_IntersectionMovement	
        [OriginalName("AssetType_IntersectionTurn")]
        IntersectionTurn = 7, //	AssetType_IntersectionTurn	
        [OriginalName("AssetType_SignalGroup")]
        SignalGroup = 8, //	AssetType_SignalGroup	
        [OriginalName("AssetType_Lamp")]
        Lamp = 9, //	AssetType_Lamp	
        [OriginalName("AssetType_TrafficMeasurementStation")]
        TrafficMeasurementStation = 10, //	AssetType_TrafficMeasurementStation	
        [OriginalName("AssetType_TrafficDetector")]
        TrafficDetector = 11, //	AssetType_TrafficDetector	
        [OriginalName("AssetType_DetectionUnit")]
        DetectionUnit = 12, //	AssetType_DetectionUnit	
        [OriginalName("AssetType_Input")]
        Input = 13, //	AssetType_Input	
        [OriginalName("AssetType_Output")]
        Output = 14, //	AssetType_Output	

        //Info
        [OriginalName("AssetType_VariableMessageSign")]
        VariableMessageSign = 15, //	AssetType_VariableMessageSign	

        //Sensor
        [OriginalName("AssetType_Camera")]
        Camera = 16, //	AssetType_Camera	
                     //Parking
        [OriginalName("AssetType_ParkingHouse")]
        ParkingHouse = 17, //	AssetType_ParkingHouse	
                           //Event
        [OriginalName("AssetType_Event")]
        Event = 18, //	AssetType_Event	
                    //City Bus
        [OriginalName("AssetType_Bus")]
        Bus = 19, //	AssetType_Bus	
        [OriginalName("AssetType_BusStop")]
        BusStop = 20, //	AssetType_BusStop	

        //Parking
        [OriginalName("AssetType_ParkingSign")]
        ParkingSign = 21, //	AssetType_ParkingSign	

        //Environment
        [OriginalName("AssetType_StreetLight")]
        StreetLight = 22, //	AssetType_StreetLight
                          //Sensor
        [OriginalName("AssetType_EnvironmentSensor")]
        EnvironmentSensor = 23, //	AssetType_EnvironmentSensor	

        //LicencePlateDetector
        [OriginalName("AssetType_LicencePlateDetector")]
        LicencePlateDetector = 24, //	AssetType_LicencePlateDetector	

        //For debugging/Analysis
        [OriginalName("AssetType_Vehicle")]
        Vehicle = 25, //AssetType_Vehicle	
        [OriginalName("AssetType_Incident")]
        Incident = 26, //	AssetType_Incident	
        [OriginalName("AssetType_SystemLog")]
        SystemLog = 27, //	AssetType_SystemLog	
        [OriginalName("AssetType_EmergencyRoute")]
        EmergencyRoute = 28, //	AssetType_EmergencyRoute	
        [OriginalName("AssetType_EmergencySector")]
        EmergencySector = 29, //	AssetType_EmergencySector	
        [OriginalName("AssetType_EmergencySegment")]
        EmergencySegment = 30, //	AssetType_EmergencySegment	
        /// <summary>
        /// InputOutputDevice (31) is a separate value from Input (13) and Output (14). A check for
        /// either of those does not match it.
        /// </summary>
        [OriginalName("AssetType_InputOutputDevice")]
        InputOutputDevice = 31, //	AssetType_InputOutputDevice	
        [OriginalName("AssetType_VideoBasedIncidentDetector")]
        VideoBasedIncidentDetector = 32, //	AssetType_VideoBasedIncidentDetector	
        [OriginalName("AssetType_NetworkIntersection")]
        NetworkIntersection = 33, //	AssetType_NetworkIntersection	
        [OriginalName("AssetType_NetworkLane")]
        NetworkLane = 34, //	AssetType_NetworkLane	
        [OriginalName("AssetType_NetworkLink")]
        NetworkLink = 35, //	AssetType_NetworkLink	
        [OriginalName("AssetType_NetworkCarriageway")]
        NetworkCarriageway = 36, //	AssetType_NetworkCarriageway	
        [OriginalName("AssetType_NetworkPath")]
        NetworkPath = 37, //	AssetType_NetworkPath	
        [OriginalName("AssetType_NetworkRoad")]
        NetworkRoad = 38, //	AssetType_NetworkRoad	
        [OriginalName("AssetType_NetworkTurn")]
        NetworkTurn = 39, //	AssetType_NetworkTurn	
        [OriginalName("AssetType_AdministrativeArea")]
        AdministrativeArea = 40, //	AssetType_AdministrativeArea	
        [OriginalName("AssetType_Generic")]
        Generic = 41, //	AssetType_Generic	
        [OriginalName("AssetType_Network")]
        Network = 42, //AssetType_Network    
        
        [OriginalName("AssetType_Adapter")]
        Adapter = 43, //	AssetType_Adapter	
        /// <summary>
        /// The member is named System even though the file also imports the System namespace.
        /// Inside the enum, the name resolves to this member. Elsewhere it is reached as
        /// AssetType.System.
        /// </summary>
        [OriginalName("AssetType_System")]
        System = 44, //	AssetType_System	
        [OriginalName("AssetType_BluetoothDetector")]
        BluetoothDetector = 45, //	AssetType_BluetoothDetector	
        [OriginalName("AssetType_RoadWeatherStation")]
        RoadWeatherStation = 46, //	AssetType_RoadWeatherStation	
        [OriginalName("AssetType_LaneControlSign")]
        LaneControlSign = 47, //	AssetType_LaneControlSign	
        [OriginalName("AssetType_OverHeightVehicleDetector")]
        OverHeightVehicleDetector = 48, //	AssetType_OverHeightVehicleDetector	
        [OriginalName("AssetType_OverWeightVehicleDetector")]
        OverWeightVehicleDetector = 49, //	AssetType_OverWeightVehicleDetector	
        [OriginalName("AssetType_OverSpeedVehicleDetector")]
        OverSpeedVehicleDetector = 50, //	AssetType_OverSpeedVehicleDetector	
        [OriginalName("AssetType_WeighStation")]
        WeighStation = 51, //	AssetType_WeighStation	
        [OriginalName("AssetType_RampMeter")]
        RampMeter = 52, //	AssetType_RampMeter	
        [OriginalName("AssetType_TollStation")]
        TollStation = 53, //	AssetType_TollStation	
        /// <summary>
        /// The member name and its original name share the same spelling. Changing either one
        /// alters the text used in JSON, and text produced before the change would no longer match.
        /// </summary>
        [OriginalName("AssetType_IncidentSupporUnit")]
        IncidentSupporUnit = 54, //	AssetType_IncidentSupporUnit	
        /// <summary>
        /// From here on the values have no trailing name comment. The OriginalName attribute above
        /// each member still supplies the proto name.
        /// </summary>
        [OriginalName("AssetType_VideoWall")]
        VideoWall=55,
        [OriginalName("AssetType_Stage")]
        Stage = 56,
        /// <summary>
        /// Tunnel holds the highest value, 57. A new member should take 58 or above and get a
        /// matching OriginalName, so that no existing number is reused.
        /// </summary>
        [OriginalName("AssetType_Tunnel")]
        Tunnel = 57
        #endregion
    }

    /// <summary>
    /// Kind of change notification, with a single value. Because DiagnosticStatus is 0, it is also
    /// what an unassigned or absent field of this type reads as. An unset field therefore cannot be
    /// told apart from an explicit DiagnosticStatus.
    /// </summary>
    public enum ChangeNotificationType {
        [OriginalName("ChangeNotificationType_DiagnosticStatus")]
        DiagnosticStatus = 0
    }
}
