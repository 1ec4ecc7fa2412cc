/*
 * Defines the kinds of measurement sample the program handles as one enum: traffic, signal,
 * parking, weather, air-quality, plate-reading and travel-time statistics. Each member up to
 * ReferenceTravelTime carries one SampleValueDataType attribute, naming the kind of value the
 * sample holds (string, integer, double, boolean, date, signal colour or binary). Each also
 * carries one or more SampleUnitTypeSupported attributes, naming the units allowed for it. The
 * using directive brings those two attribute types in from the Abstractions library. Members from
 * AverageSampleTime onward carry no attributes, so a lookup of value kind or unit on them finds
 * nothing.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// No member sets an explicit number, so each number comes from its position: Generic is 0,
    /// Count 1, Flow 2, Queue 8, SignalFeedback 23 and AirTemperature 33. Inserting, removing or
    /// reordering a member shifts every member below it, and any stored or sent integer would then
    /// decode to a different kind.
    /// </summary>
    public enum SampleType
    {
        /// <summary>
        /// Generic pairs a string value with SampleUnitType.Generic, which is 0, so a sample of
        /// this kind carries free text with no unit of measure.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        Generic,

        /// <summary>
        /// The unit alone does not tell the value kind. Count is a Double in Unit, while Queue and
        /// Passenger further down are Int in the same Unit.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        Count,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.UnitPerHour)]
        Flow,

        /// <summary>
        /// SampleUnitTypeSupported is applied once per allowed unit, which compiles only because
        /// the attribute allows repeats. Here RoadTravelTime accepts Second or Minute, so a value
        /// of 90 is a minute and a half in one unit and an hour and a half in the other; the unit
        /// has to travel with the number.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.Second)]
        [SampleUnitTypeSupported(SampleUnitType.Minute)]
        RoadTravelTime,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.UnitPerKilometer)]
        Density,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        RoadOccupancy,

        /// <summary>
        /// Speed accepts both kilometres per hour and metres per second. 36 in the first and 10 in
        /// the second are the same speed, so the unit decides how the number is read.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.KilometerPerHour)]
        [SampleUnitTypeSupported(SampleUnitType.MeterPerSecond)]
        Speed,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        SaturationDegree,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        Queue,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        Gap,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        Headway,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Meter)]
        Spacing,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        TurningPercentage,

        /// <summary>
        /// LevelOfService is a string, like Generic, but it has its own LevelOfService unit instead
        /// of Generic.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.LevelOfService)]
        LevelOfService,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.Second)]
        [SampleUnitTypeSupported(SampleUnitType.Minute)]
        Delay,

        /// <summary>
        /// SensorOccupancy accepts two different dimensions, time and share. A value of 30 is
        /// either thirty seconds or thirty percent, depending on the unit sent with it.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.Second)]
        [SampleUnitTypeSupported(SampleUnitType.Percentage)]
        SensorOccupancy,

        /// <summary>
        /// A Boolean value paired with the Boolean unit; PrecipitationIndicator further down is
        /// declared the same way.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Boolean)]
        [SampleUnitTypeSupported(
            SampleUnitType.Boolean)]
        SensorActivity,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        VehicleLocation,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        LicencePlateRead,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        Passenger,

        /// <summary>
        /// ArrivalTime and DepartureTime hold DateTime values. PrecipitationStartTime and
        /// PrecipitationEndTime are instead whole numbers in Second.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.DateTime)]
        [SampleUnitTypeSupported(
            SampleUnitType.DateTime)]
        ArrivalTime,

        [SampleValueDataType(SampleValueDataTypes.DateTime)]
        [SampleUnitTypeSupported(
            SampleUnitType.DateTime)]
        DepartureTime,

        /// <summary>
        /// JourneyTravelTime and ReferenceTravelTime also accept Hour. RoadTravelTime and Delay
        /// stop at Minute.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.Second)]
        [SampleUnitTypeSupported(SampleUnitType.Minute)]
        [SampleUnitTypeSupported(SampleUnitType.Hour)]
        JourneyTravelTime,

        /// <summary>
        /// SignalFeedback is the only member whose value kind is
        /// SampleValueDataTypes.SignalGroupColors and whose unit is Color. That value kind shares
        /// its name with the SignalGroupColors enum of signal states.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.SignalGroupColors)]
        [SampleUnitTypeSupported(
            SampleUnitType.Color)]
        SignalFeedback,

        /// <summary>
        /// GreenDuration and NoGreenDuration are Double seconds. GreenPercentage below is a Double
        /// percentage.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        GreenDuration,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        NoGreenDuration,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        GreenPercentage,

        // Park
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingTotalReservedLots,

        /// <summary>
        /// The six parking members are all Int in Unit. They differ only by name: reserved or not
        /// reserved lots, counted as total, free or occupied.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingTotalNotReservedLots,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingFreeReservedLots,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingFreeNotReservedLots,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingOccupiedReservedLots,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Unit)]
        ParkingOccupiedNotReservedLots,

        // Nuovi Tipi di dati

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfCelsius)]
        AirTemperature,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        RelativeHumidity,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.MeterPerSecond)]
        WindSpeed,

        /// <summary>
        /// WindDirection, WindGustDirection and WindSpotDirection are whole-number degrees. The
        /// wind speeds are Double metres per second.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Degree)]
        WindDirection,

        /// <summary>
        /// Visibility is Int in Meter or Decimeter, so 1500 m arrives as 15000 when sent in
        /// decimetres.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Meter)]
        [SampleUnitTypeSupported(SampleUnitType.Decimeter)]
        Visibility,

        /// <summary>
        /// Concentration units differ by kind. CoLevel, NoLevel, NoxLevel and Pm25Level use parts
        /// per million; No2Level, So2Level and Co2Level use parts per billion; OzoneLevel uses
        /// parts per hundred billion; Pm10Level uses micrograms per cubic metre. Comparing levels
        /// across kinds needs each member's own unit.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerMillion)]
        CoLevel,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerMillion)]
        NoLevel,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerBillion)]
        No2Level,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Decibel)]
        SoundLevel,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Millimeter)]
        AmountOfWater,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Millimeter)]
        AmountOfIce,

        /// <summary>
        /// AmountOfSnow accepts Millimeter or Centimeter. AmountOfWater and AmountOfIce above
        /// accept Millimeter only.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Millimeter)]
        [SampleUnitTypeSupported(SampleUnitType.Centimeter)]
        AmountOfSnow,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Volt)]
        BatteryVoltage,

        /// <summary>
        /// These temperatures are Int, and TenthsOfCelsius lets an integer keep one decimal: 215 is
        /// 21.5 °C and -35 is -3.5 °C. The same four units are listed for AirTemperature and for
        /// the pavement and surface temperatures.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfCelsius)]
        DewPointTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerBillion)]
        So2Level,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.MillimeterPerHour)]
        PrecipitationIntensity,

        /// <summary>
        /// RoadTemperature, GroundTemperature, IceTemperature and DepthTemperature list only
        /// Celsius, Kelvin and Fahrenheit. Being Int, they hold whole degrees in each of these
        /// units.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        RoadTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        GroundTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        IceTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        DepthTemperature,

        /// <summary>
        /// AtmosphericPressure is Int in three units. 1013.2 mbar can be sent as 10132 in
        /// TenthsOfMillibar or as 101320 in Pascal, since 1 mbar is 100 Pa; in whole Millibar it
        /// would be 1013.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Pascal)]
        [SampleUnitTypeSupported(SampleUnitType.Millibar)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfMillibar)]
        AtmosphericPressure,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerMillion)]
        NoxLevel,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.MicroGramPerCubicMeter)]
        Pm10Level,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerMillion)]
        Pm25Level,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerOneHundredBillion)]
        OzoneLevel,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.MeterPerSecond)]
        WindSpeedMax,

        /// <summary>
        /// Road grip and surface state are text with the Generic unit. WindSituation,
        /// PrecipitationSituation, CloudCoverSituation, VisibilitySituation and
        /// SurfaceBlackIceSignal are declared the same way.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        RoadLevelOfGrip,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        RoadSurfaceState,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Millimeter)]
        RoadWaterLayerThickness,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        Hops,

        /// <summary>
        /// PhaseWorkingCounter, CycleBaseCounter and CycleLength are Int seconds. Their
        /// ControllerCycles counterparts at the end of the enum carry no attributes.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        PhaseWorkingCounter,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        CycleBaseCounter,
        
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        CycleLength,

        /// <summary>
        /// Stage is a whole number with the Generic unit, so no unit of measure is declared for it.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        Stage,

    [SampleValueDataType(SampleValueDataTypes.Double)]
    [SampleUnitTypeSupported(
      SampleUnitType.MeterPerSecond)]
    WindGustSpeed,

    [SampleValueDataType(SampleValueDataTypes.Int)]
    [SampleUnitTypeSupported(
      SampleUnitType.Degree)]
    WindGustDirection,

    [SampleValueDataType(SampleValueDataTypes.Int)]
    [SampleUnitTypeSupported(
      SampleUnitType.Degree)]
    WindSpotDirection,

    [SampleValueDataType(SampleValueDataTypes.Double)]
    [SampleUnitTypeSupported(
      SampleUnitType.MeterPerSecond)]
    WindSpotSpeed,

    [SampleValueDataType(SampleValueDataTypes.String)]
    [SampleUnitTypeSupported(
      SampleUnitType.Generic)]
    WindSituation,
        /// <summary>
        /// The unit is tenths of a micrometre per second, so 25 means 2.5 µm/s.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfMicrometerPerSecond)]
        SnowfallAccumulationRate,

        /// <summary>
        /// The five precipitation totals (one, three, six, twelve and twenty-four hours) share the
        /// 0.1 kg/m² unit, so 12 means 1.2 kg/m².
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfKilogramPerSquareMeter)]
        TotalPrecipitationPastOneHour,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfKilogramPerSquareMeter)]
        TotalPrecipitationPastThreeHours,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfKilogramPerSquareMeter)]
        TotalPrecipitationPastSixHours,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfKilogramPerSquareMeter)]
        TotalPrecipitationPastTwelveHours,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfKilogramPerSquareMeter)]
        TotalPrecipitationPastTwentyFourHours,

        /// <summary>
        /// The three radiation members are power per area in W/m².
        /// SolarRadiationPastTwentyFourHours is energy per area, in J/m².
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.WattPerSquareMeter)]
        TerrestrialRadiation,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.WattPerSquareMeter)]
        SolarRadiation,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.WattPerSquareMeter)]
        TotalRadiation,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Minute)]
        TotalSunPastTwentyFourHours,

        /// <summary>
        /// WetbulbTemperature and the twenty-four-hour maximum and minimum accept TenthsOfCelsius
        /// only, so they always arrive with one implied decimal.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfCelsius)]
        WetbulbTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfCelsius)]
        MaximumTemperaturePastTwentyFourHours,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfCelsius)]
        MinimumTemperaturePastTwentyFourHours,

        /// <summary>
        /// WaterDepth, AdjacentSnowDepth and RoadwaySnowPackDepth are whole centimetres.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Centimeter)]
        WaterDepth,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Centimeter)]
        AdjacentSnowDepth,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Centimeter)]
        RoadwaySnowPackDepth,

        [SampleValueDataType(SampleValueDataTypes.Boolean)]
        [SampleUnitTypeSupported(
            SampleUnitType.Boolean)]
        PrecipitationIndicator,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        PrecipitationSituation,

        /// <summary>
        /// Held as a whole number of seconds, not as a DateTime like ArrivalTime.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        PrecipitationStartTime,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Second)]
        PrecipitationEndTime,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        CloudCoverSituation,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        VisibilitySituation,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.PartsPerBillion)]
        Co2Level,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Meter)]
        PavementElevation,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Percentage)]
        PavementExposure,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfCelsius)]
        PavementTemperature,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        SurfaceBlackIceSignal,

        /// <summary>
        /// The unit is tenths of a millimho per centimetre, so 47 means 4.7 mmho/cm.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfMilliMhoPerCentimeter)]
        SurfaceConductivity,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfCelsius)]
        SurfaceFreezingPoint,

        /// <summary>
        /// The unit is tenths of a millimetre, so 8 means 0.8 mm. RoadWaterLayerThickness above
        /// uses whole millimetres.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfMillimeter)]
        SurfaceIceOrWaterDepth,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.Gram)]
        SurfaceSalinity,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(SampleUnitType.Celsius)]
        [SampleUnitTypeSupported(SampleUnitType.Kelvin)]
        [SampleUnitTypeSupported(SampleUnitType.Fahrenheit)]
        [SampleUnitTypeSupported(SampleUnitType.TenthsOfCelsius)]
        SurfaceTemperature,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.JoulePerSquareMeter)]
        SolarRadiationPastTwentyFourHours,

        [SampleValueDataType(SampleValueDataTypes.Int)]
        [SampleUnitTypeSupported(
            SampleUnitType.TenthsOfGramPerSquareMeterPerSecond)]
        RainfallOrWaterEquivalentOfSnow,

        /// <summary>
        /// Length and Weight are Double, in centimetres and kilograms.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Centimeter)]
        Length,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Kilogram)]
        Weight,


        // SPEED AUTOMATION SPECIFIC
        [SampleValueDataType(SampleValueDataTypes.Binary)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        PlateOcrImage,

        /// <summary>
        /// Together with PlateOcrImage above, these are the only members whose value kind is
        /// Binary.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Binary)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        PlateContextImage,

        [SampleValueDataType(SampleValueDataTypes.String)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        VehicleTag,

        // SPEED AVERAGE SPECIFIC
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        FreeFlowTravelTime,

        /// <summary>
        /// FreeFlowTravelTime and the standard deviations are Double with only the Generic unit.
        /// Their values carry no declared unit, unlike Speed or ReferenceTravelTime.
        /// </summary>
        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevFlow,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevTravelTime,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevSpeed,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevOccupancy,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevGap,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(
            SampleUnitType.Generic)]
        StdDevLength,

        [SampleValueDataType(SampleValueDataTypes.Double)]
        [SampleUnitTypeSupported(SampleUnitType.Second)]
        [SampleUnitTypeSupported(SampleUnitType.Minute)]
        [SampleUnitTypeSupported(SampleUnitType.Hour)]
        ReferenceTravelTime,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        AverageSampleTime,
        /// <summary>
        /// From here on the members carry no attributes, and their numbers continue after
        /// ReferenceTravelTime. Names such as AverageSpeed, Occupancy or FlowRate are separate
        /// values from Speed, RoadOccupancy, SensorOccupancy or Flow, so parsing a name like
        /// Occupancy yields this member, not the earlier ones.
        /// </summary>
        AverageSpeed,
        IntensitySQL,
        LprPlate,
        LprPlateCfxImage,
        LprPlateImage,
        MeasuredValueAsString,
        Occupancy,
        OccupancyTime,
        OmniaVehicleCount,
        PsgSignalColor,
        SpeedSimple,
        SpotSpeedMEAN,
        TrafficCharacteristicGap,
        TrafficCharacteristicHeadway,
        TrafficCharacteristicLength,
        TrafficCharacteristicOccupancy,
        TrafficCharacteristicSpeed,
        Vehicles,
        Volume,
        FlowRate,
        VehicleDensity,
        // Controller cycle counters written by the Omnia data layer (045).
        ControllerCyclesCycleLen,
        /// <summary>
        /// These ControllerCycles members match CycleLength, CycleBaseCounter, PhaseWorkingCounter
        /// and Stage by name. They are still distinct values with their own numbers and no
        /// attributes.
        /// </summary>
        ControllerCyclesCycleBaseCount,
        ControllerCyclesWorkingCount,
        ControllerCyclesStage
    }
}
