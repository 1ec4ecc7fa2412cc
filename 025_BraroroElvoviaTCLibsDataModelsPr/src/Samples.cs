/*
 * Defines four enums, for data source, measurement kind, request kind and sample kind, whose
 * members carry Google.Protobuf OriginalName attributes. The attributes link each C# member to its
 * schema name, which has a type prefix and an underscore. Google.Protobuf's JSON formatter writes
 * that attribute name rather than the C# identifier, and its JSON parser reads it. The binary wire
 * format carries only the integer values. So renumbering a member breaks binary compatibility,
 * while editing an OriginalName string breaks JSON compatibility. Neither kind of change shows up
 * at compile time.
 */
using Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>
    /// Tags where a value came from. Members run without gaps from 0 to 16, so a numeric value
    /// outside that range, read from the wire, still casts to this type but fails Enum.IsDefined.
    /// Check for that before switching on the value if unknown senders are possible.
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// Zero is the protobuf default, so a message that never set this field reads back as None
        /// rather than failing. Keep a neutral meaning at zero, because code cannot tell
        /// "explicitly None" from "absent".
        /// </summary>
        [OriginalName("DataSourceType_None")]
        None = 0,
        [OriginalName("DataSourceType_Collected")]
        Collected = 1,
        [OriginalName("DataSourceType_Extended")]
        Extended = 2,
        [OriginalName("DataSourceType_Harmonized")]
        Harmonized = 3,
        [OriginalName("DataSourceType_Simulated")]
        Simulated = 4,
        [OriginalName("DataSourceType_Assigned")]
        Assigned = 5,
        [OriginalName("DataSourceType_Observed")]
        Observed = 6,
        [OriginalName("DataSourceType_ShortTermPredicted")]
        ShortTermPredicted = 7,
        [OriginalName("DataSourceType_MidTermPredicted")]
        MidTermPredicted = 8,
        /// <summary>
        /// This member's value is 9, but SampleType.VehicleTag is 110. Casting between the two
        /// enums by integer therefore does not carry the name across; map them by name or with an
        /// explicit table.
        /// </summary>
        [OriginalName("DataSourceType_VehicleTag")]
        VehicleTag = 9,
        [OriginalName("DataSourceType_TravelTime")]
        TravelTime = 10,
        /// <summary>
        /// The same identifier Journey exists in MeasurementType with value 8. The two are distinct
        /// types, so comparisons need the correct enum type, not the shared name.
        /// </summary>
        [OriginalName("DataSourceType_Journey")]
        Journey = 11,
        [OriginalName("DataSourceType_Class")]
        Class = 12,
        [OriginalName("DataSourceType_Desired")]
        Desired = 13,
        [OriginalName("DataSourceType_Arc")]
        Arc = 14,
        [OriginalName("DataSourceType_Lane")]
        Lane = 15,
        /// <summary>
        /// The C# identifier is Fcd, while the schema and JSON spelling kept in the attribute is
        /// FCD. Search JSON payloads for the attribute text, not the identifier, when tracing this
        /// value.
        /// </summary>
        [OriginalName("DataSourceType_FCD")]
        Fcd = 16,
    }

    /// <summary>
    /// Classifies a measurement with values 0 through 8. Like the other enums here, it is
    /// serialized as its integer in binary form and as the OriginalName string in JSON.
    /// </summary>
    public enum MeasurementType
    {
        /// <summary>
        /// As the zero value, Generic is what an unset field reads as. A message that omits the
        /// measurement type is therefore treated as Generic by any code that switches on it.
        /// </summary>
        [OriginalName("MeasurementType_Generic")]
        Generic = 0,
        [OriginalName("MeasurementType_Traffic")]
        Traffic = 1,
        [OriginalName("MeasurementType_Tracking")]
        Tracking = 2,
        [OriginalName("MeasurementType_MeansOfTransport")]
        MeansOfTransport = 3,
        [OriginalName("MeasurementType_TrafficSignal")]
        TrafficSignal = 4,
        [OriginalName("MeasurementType_Parking")]
        Parking = 5,
        [OriginalName("MeasurementType_Environment")]
        Environment = 6,
        [OriginalName("MeasurementType_Enforcement")]
        Enforcement = 7,
        /// <summary>
        /// Journey is the highest value here at 8. A new member needs the next unused number,
        /// because reusing a retired number would make old binary data decode as the new meaning.
        /// </summary>
        [OriginalName("MeasurementType_Journey")]
        Journey = 8,
    }

    /// <summary>
    /// Names the operation a request asks for, with values 0 through 5. Only the integer travels in
    /// binary messages, so sender and receiver must agree on this numbering.
    /// </summary>
    public enum RequestType
    {
        /// <summary>
        /// Get sits at zero, so a request whose type field was never set decodes as Get. This
        /// matters when a handler acts on the value, because a missing field quietly selects this
        /// branch.
        /// </summary>
        [OriginalName("RequestType_Get")]
        Get = 0,
        [OriginalName("RequestType_Add")]
        Add = 1,
        [OriginalName("RequestType_Remove")]
        Remove = 2,
        [OriginalName("RequestType_Update")]
        Update = 3,
        [OriginalName("RequestType_Put")]
        Put = 4,
        /// <summary>
        /// Disable, at 5, is the largest request value. A receiver on an older numbering that lacks
        /// a member keeps the raw integer as an undefined enum value rather than rejecting the
        /// message.
        /// </summary>
        [OriginalName("RequestType_Disable")]
        Disable = 5,
    }

    /// <summary>
    /// Lists the kind of each sample, with 119 members numbered 0 through 118 without gaps. The C#
    /// names drop the SampleType_ prefix from the OriginalName strings and otherwise mostly match
    /// them.
    /// </summary>
    public enum SampleType
    {
        /// <summary>
        /// Generic at zero is what an unset sample kind decodes as. Code that branches on sample
        /// kind should expect Generic both for real generic samples and for messages that omitted
        /// the field.
        /// </summary>
        [OriginalName("SampleType_Generic")]
        Generic = 0,
        [OriginalName("SampleType_Count")]
        Count = 1,
        [OriginalName("SampleType_Flow")]
        Flow = 2,
        [OriginalName("SampleType_RoadTravelTime")]
        RoadTravelTime = 3,
        [OriginalName("SampleType_Density")]
        Density = 4,
        [OriginalName("SampleType_RoadOccupancy")]
        RoadOccupancy = 5,
        [OriginalName("SampleType_Speed")]
        Speed = 6,
        [OriginalName("SampleType_SaturationDegree")]
        SaturationDegree = 7,
        [OriginalName("SampleType_Queue")]
        Queue = 8,
        [OriginalName("SampleType_Gap")]
        Gap = 9,
        [OriginalName("SampleType_Headway")]
        Headway = 10,
        [OriginalName("SampleType_Spacing")]
        Spacing = 11,
        [OriginalName("SampleType_TurningPercentage")]
        TurningPercentage = 12,
        [OriginalName("SampleType_LevelOfService")]
        LevelOfService = 13,
        [OriginalName("SampleType_Delay")]
        Delay = 14,
        [OriginalName("SampleType_SensorOccupancy")]
        SensorOccupancy = 15,
        [OriginalName("SampleType_SensorActivity")]
        SensorActivity = 16,
        [OriginalName("SampleType_VehicleLocation")]
        VehicleLocation = 17,
        /// <summary>
        /// The identifier spells Licence with a c, and the OriginalName string matches. Lookups by
        /// name, for example Enum.Parse or JSON text, must use this exact spelling.
        /// </summary>
        [OriginalName("SampleType_LicencePlateRead")]
        LicencePlateRead = 18,
        [OriginalName("SampleType_Passenger")]
        Passenger = 19,
        [OriginalName("SampleType_ArrivalTime")]
        ArrivalTime = 20,
        [OriginalName("SampleType_DepartureTime")]
        DepartureTime = 21,
        [OriginalName("SampleType_JourneyTravelTime")]
        JourneyTravelTime = 22,
        [OriginalName("SampleType_SignalFeedback")]
        SignalFeedback = 23,
        [OriginalName("SampleType_GreenDuration")]
        GreenDuration = 24,
        [OriginalName("SampleType_NoGreenDuration")]
        NoGreenDuration = 25,
        [OriginalName("SampleType_GreenPercentage")]
        GreenPercentage = 26,
        [OriginalName("SampleType_ParkingTotalReservedLots")]
        ParkingTotalReservedLots = 27,
        [OriginalName("SampleType_ParkingTotalNotReservedLots")]
        ParkingTotalNotReservedLots = 28,
        [OriginalName("SampleType_ParkingFreeReservedLots")]
        ParkingFreeReservedLots = 29,
        [OriginalName("SampleType_ParkingFreeNotReservedLots")]
        ParkingFreeNotReservedLots = 30,
        [OriginalName("SampleType_ParkingOccupiedReservedLots")]
        ParkingOccupiedReservedLots = 31,
        [OriginalName("SampleType_ParkingOccupiedNotReservedLots")]
        ParkingOccupiedNotReservedLots = 32,
        [OriginalName("SampleType_AirTemperature")]
        AirTemperature = 33,
        [OriginalName("SampleType_RelativeHumidity")]
        RelativeHumidity = 34,
        [OriginalName("SampleType_WindSpeed")]
        WindSpeed = 35,
        [OriginalName("SampleType_WindDirection")]
        WindDirection = 36,
        [OriginalName("SampleType_Visibility")]
        Visibility = 37,
        [OriginalName("SampleType_CoLevel")]
        CoLevel = 38,
        [OriginalName("SampleType_NoLevel")]
        NoLevel = 39,
        [OriginalName("SampleType_No2Level")]
        No2Level = 40,
        [OriginalName("SampleType_SoundLevel")]
        SoundLevel = 41,
        [OriginalName("SampleType_AmountOfWater")]
        AmountOfWater = 42,
        [OriginalName("SampleType_AmountOfIce")]
        AmountOfIce = 43,
        [OriginalName("SampleType_AmountOfSnow")]
        AmountOfSnow = 44,
        [OriginalName("SampleType_BatteryVoltage")]
        BatteryVoltage = 45,
        [OriginalName("SampleType_DewPointTemperature")]
        DewPointTemperature = 46,
        [OriginalName("SampleType_So2Level")]
        So2Level = 47,
        [OriginalName("SampleType_PrecipitationIntensity")]
        PrecipitationIntensity = 48,
        [OriginalName("SampleType_RoadTemperature")]
        RoadTemperature = 49,
        [OriginalName("SampleType_GroundTemperature")]
        GroundTemperature = 50,
        [OriginalName("SampleType_IceTemperature")]
        IceTemperature = 51,
        [OriginalName("SampleType_DepthTemperature")]
        DepthTemperature = 52,
        [OriginalName("SampleType_AtmosphericPressure")]
        AtmosphericPressure = 53,
        [OriginalName("SampleType_NoxLevel")]
        NoxLevel = 54,
        [OriginalName("SampleType_Pm10Level")]
        Pm10Level = 55,
        [OriginalName("SampleType_Pm25Level")]
        Pm25Level = 56,
        [OriginalName("SampleType_OzoneLevel")]
        OzoneLevel = 57,
        [OriginalName("SampleType_WindSpeedMax")]
        WindSpeedMax = 58,
        [OriginalName("SampleType_RoadLevelOfGrip")]
        RoadLevelOfGrip = 59,
        [OriginalName("SampleType_RoadSurfaceState")]
        RoadSurfaceState = 60,
        [OriginalName("SampleType_RoadWaterLayerThickness")]
        RoadWaterLayerThickness = 61,
        [OriginalName("SampleType_Hops")]
        Hops = 62,
        [OriginalName("SampleType_PhaseWorkingCounter")]
        PhaseWorkingCounter = 63,
        [OriginalName("SampleType_CycleBaseCounter")]
        CycleBaseCounter = 64,
        [OriginalName("SampleType_CycleLength")]
        CycleLength = 65,
        [OriginalName("SampleType_Stage")]
        Stage = 66,
        [OriginalName("SampleType_WindGustSpeed")]
        WindGustSpeed = 67,
        [OriginalName("SampleType_WindGustDirection")]
        WindGustDirection = 68,
        [OriginalName("SampleType_WindSpotDirection")]
        WindSpotDirection = 69,
        [OriginalName("SampleType_WindSpotSpeed")]
        WindSpotSpeed = 70,
        [OriginalName("SampleType_WindSituation")]
        WindSituation = 71,
        [OriginalName("SampleType_SnowfallAccumulationRate")]
        SnowfallAccumulationRate = 72,
        /// <summary>
        /// This run of five members, 73 through 77, differs only in the period named. Each is a
        /// separate value, so code that treats them together has to list every one of them.
        /// </summary>
        [OriginalName("SampleType_TotalPrecipitationPastOneHour")]
        TotalPrecipitationPastOneHour = 73,
        [OriginalName("SampleType_TotalPrecipitationPastThreeHours")]
        TotalPrecipitationPastThreeHours = 74,
        [OriginalName("SampleType_TotalPrecipitationPastSixHours")]
        TotalPrecipitationPastSixHours = 75,
        [OriginalName("SampleType_TotalPrecipitationPastTwelveHours")]
        TotalPrecipitationPastTwelveHours = 76,
        [OriginalName("SampleType_TotalPrecipitationPastTwentyFourHours")]
        TotalPrecipitationPastTwentyFourHours = 77,
        [OriginalName("SampleType_TerrestrialRadiation")]
        TerrestrialRadiation = 78,
        [OriginalName("SampleType_SolarRadiation")]
        SolarRadiation = 79,
        [OriginalName("SampleType_TotalRadiation")]
        TotalRadiation = 80,
        [OriginalName("SampleType_TotalSunPastTwentyFourHours")]
        TotalSunPastTwentyFourHours = 81,
        [OriginalName("SampleType_WetbulbTemperature")]
        WetbulbTemperature = 82,
        [OriginalName("SampleType_MaximumTemperaturePastTwentyFourHours")]
        MaximumTemperaturePastTwentyFourHours = 83,
        [OriginalName("SampleType_MinimumTemperaturePastTwentyFourHours")]
        MinimumTemperaturePastTwentyFourHours = 84,
        [OriginalName("SampleType_WaterDepth")]
        WaterDepth = 85,
        [OriginalName("SampleType_AdjacentSnowDepth")]
        AdjacentSnowDepth = 86,
        [OriginalName("SampleType_RoadwaySnowPackDepth")]
        RoadwaySnowPackDepth = 87,
        [OriginalName("SampleType_PrecipitationIndicator")]
        PrecipitationIndicator = 88,
        [OriginalName("SampleType_PrecipitationSituation")]
        PrecipitationSituation = 89,
        [OriginalName("SampleType_PrecipitationStartTime")]
        PrecipitationStartTime = 90,
        [OriginalName("SampleType_PrecipitationEndTime")]
        PrecipitationEndTime = 91,
        [OriginalName("SampleType_CloudCoverSituation")]
        CloudCoverSituation = 92,
        [OriginalName("SampleType_VisibilitySituation")]
        VisibilitySituation = 93,
        [OriginalName("SampleType_Co2Level")]
        Co2Level = 94,
        [OriginalName("SampleType_PavementElevation")]
        PavementElevation = 95,
        [OriginalName("SampleType_PavementExposure")]
        PavementExposure = 96,
        [OriginalName("SampleType_PavementTemperature")]
        PavementTemperature = 97,
        [OriginalName("SampleType_SurfaceBlackIceSignal")]
        SurfaceBlackIceSignal = 98,
        [OriginalName("SampleType_SurfaceConductivity")]
        SurfaceConductivity = 99,
        [OriginalName("SampleType_SurfaceFreezingPoint")]
        SurfaceFreezingPoint = 100,
        [OriginalName("SampleType_SurfaceIceOrWaterDepth")]
        SurfaceIceOrWaterDepth = 101,
        [OriginalName("SampleType_SurfaceSalinity")]
        SurfaceSalinity = 102,
        [OriginalName("SampleType_SurfaceTemperature")]
        SurfaceTemperature = 103,
        [OriginalName("SampleType_SolarRadiationPastTwentyFourHours")]
        SolarRadiationPastTwentyFourHours = 104,
        [OriginalName("SampleType_RainfallOrWaterEquivalentOfSnow")]
        RainfallOrWaterEquivalentOfSnow = 105,
        [OriginalName("SampleType_Length")]
        Length = 106,
        [OriginalName("SampleType_Weight")]
        Weight = 107,
        /// <summary>
        /// The identifier is PlateOcrimage, but the attribute keeps PlateOCRImage. JSON output
        /// therefore shows PlateOCRImage, and a text search for the C# name will not find it in
        /// payloads.
        /// </summary>
        [OriginalName("SampleType_PlateOCRImage")]
        PlateOcrimage = 108,
        [OriginalName("SampleType_PlateContextImage")]
        PlateContextImage = 109,
        /// <summary>
        /// Value 110 here shares its name with DataSourceType.VehicleTag, which is 9. Convert
        /// between the two only by name or an explicit mapping, never by integer cast.
        /// </summary>
        [OriginalName("SampleType_VehicleTag")]
        VehicleTag = 110,
        [OriginalName("SampleType_FreeFlowTravelTime")]
        FreeFlowTravelTime = 111,
        [OriginalName("SampleType_StdDevFlow")]
        StdDevFlow = 112,
        [OriginalName("SampleType_StdDevTravelTime")]
        StdDevTravelTime = 113,
        [OriginalName("SampleType_StdDevSpeed")]
        StdDevSpeed = 114,
        [OriginalName("SampleType_StdDevOccupancy")]
        StdDevOccupancy = 115,
        [OriginalName("SampleType_StdDevGap")]
        StdDevGap = 116,
        [OriginalName("SampleType_StdDevLength")]
        StdDevLength = 117,
        /// <summary>
        /// ReferenceTravelTime, at 118, is the last defined value. A newer sender's value of 119 or
        /// higher still decodes as an integer outside the defined names, so a default branch in
        /// consumers handles it.
        /// </summary>
        [OriginalName("SampleType_ReferenceTravelTime")]
        ReferenceTravelTime = 118,
    }
}
