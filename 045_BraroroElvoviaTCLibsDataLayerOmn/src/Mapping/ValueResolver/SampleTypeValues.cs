/*
 * Holds the one lookup table between stored sample-type strings and the SampleType enum, which the
 * converters share in both directions. Each key is spelled exactly like its enum member,
 * PRECIPITATION_ENDTIME included, so a new member needs a matching entry here before it can be
 * converted. The table is built once, when the class is first touched, and is read-only after
 * that.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Mapping.ValueResolver;

/// <summary>
/// Because the class is static, the type initializer creates the dictionary on the first access to
/// Values. If that step throws, for example on a duplicate key, every later access fails with
/// TypeInitializationException, not just the first one. Each of the three converters reads this
/// table in its constructor, so such a failure appears as soon as the first converter is
/// constructed.
/// </summary>
public static class SampleTypeValues
{
    /// <summary>
    /// The inner Dictionary uses the default string comparer, so lookups are ordinal and
    /// case-sensitive: "SPEED" finds SampleType.SPEED, while "speed" or " SPEED" finds nothing. The
    /// collection initializer calls Add for each entry, and Add throws on a repeated key, so each
    /// string may appear only once. Each enum member also appears under one key only, so the
    /// reversed table has one string per member. ReadOnlyDictionary only wraps the inner
    /// dictionary, but no reference to that dictionary escapes, so the contents cannot change after
    /// construction.
    /// </summary>
    public static readonly ReadOnlyDictionary<string, SampleType> Values =
        new ReadOnlyDictionary<string, SampleType>(
            new Dictionary<string, SampleType>
            {
                { "COUNT", SampleType.COUNT },
                { "FLOW", SampleType.FLOW },
                { "ROAD_TRAVEL_TIME", SampleType.ROAD_TRAVEL_TIME },
                { "DENSITY", SampleType.DENSITY },
                { "ROAD_OCCUPANCY", SampleType.ROAD_OCCUPANCY },
                { "SPEED", SampleType.SPEED },
                { "SATURATION_DEGREE", SampleType.SATURATION_DEGREE },
                { "QUEUE", SampleType.QUEUE },
                { "GAP", SampleType.GAP },
                { "HEADWAY", SampleType.HEADWAY },
                { "SPACING", SampleType.SPACING },
                { "TURNING_PERCENTAGE", SampleType.TURNING_PERCENTAGE },
                { "LEVEL_OF_SERVICE", SampleType.LEVEL_OF_SERVICE },
                { "DELAY", SampleType.DELAY },
                { "SENSOR_OCCUPANCY", SampleType.SENSOR_OCCUPANCY },
                { "SENSOR_ACTIVITY", SampleType.SENSOR_ACTIVITY },
                { "VEHICLE_LOCATION", SampleType.VEHICLE_LOCATION },
                { "LICENCE_PLATE", SampleType.LICENCE_PLATE },
                { "PASSENGER", SampleType.PASSENGER },
                { "ARRIVAL_TIME", SampleType.ARRIVAL_TIME },
                { "DEPARTURE_TIME", SampleType.DEPARTURE_TIME },
                { "JOURNEY_TRAVEL_TIME", SampleType.JOURNEY_TRAVEL_TIME },
                { "SIGNAL_FEEDBACK", SampleType.SIGNAL_FEEDBACK },
                { "GREEN_DURATION", SampleType.GREEN_DURATION },
                { "NO_GREEN_DURATION", SampleType.NO_GREEN_DURATION },
                { "GREEN_PERCENTAGE", SampleType.GREEN_PERCENTAGE },
                { "TOTAL_RESERVED_LOTS", SampleType.TOTAL_RESERVED_LOTS },
                { "TOTAL_NOT_RESERVED_LOTS", SampleType.TOTAL_NOT_RESERVED_LOTS },
                { "FREE_RESERVED_LOTS", SampleType.FREE_RESERVED_LOTS },
                { "FREE_NOT_RESERVED_LOTS", SampleType.FREE_NOT_RESERVED_LOTS },
                { "OCCUPIED_RESERVED_LOTS", SampleType.OCCUPIED_RESERVED_LOTS },
                { "OCCUPIED_NOT_RESERVED_LOTS", SampleType.OCCUPIED_NOT_RESERVED_LOTS },
                { "AIR_TEMPERATURE", SampleType.AIR_TEMPERATURE },
                { "RELATIVE_HUMIDITY", SampleType.RELATIVE_HUMIDITY },
                { "WIND_SPEED", SampleType.WIND_SPEED },
                { "WIND_DIRECTION", SampleType.WIND_DIRECTION },
                { "VISIBILITY", SampleType.VISIBILITY },
                { "CO_LEVEL", SampleType.CO_LEVEL },
                { "NO_LEVEL", SampleType.NO_LEVEL },
                { "NO2_LEVEL", SampleType.NO2_LEVEL },
                { "SOUND_LEVEL", SampleType.SOUND_LEVEL },
                { "AMOUNT_OF_WATER", SampleType.AMOUNT_OF_WATER },
                { "AMOUNT_OF_ICE", SampleType.AMOUNT_OF_ICE },
                { "AMOUNT_OF_SNOW", SampleType.AMOUNT_OF_SNOW },
                { "BATTERY_VOLTAGE", SampleType.BATTERY_VOLTAGE },
                { "DEW_TEMPERATURE", SampleType.DEW_TEMPERATURE },
                { "SO2_LEVEL", SampleType.SO2_LEVEL },
                { "PRECIPITATION_INTENSITY", SampleType.PRECIPITATION_INTENSITY },
                { "ROAD_TEMPERATURE", SampleType.ROAD_TEMPERATURE },
                { "GROUND_TEMPERATURE", SampleType.GROUND_TEMPERATURE },
                { "ICE_TEMPERATURE", SampleType.ICE_TEMPERATURE },
                { "DEPTH_TEMPERATURE", SampleType.DEPTH_TEMPERATURE },
                { "ATMOSPHERIC_PRESSURE", SampleType.ATMOSPHERIC_PRESSURE },
                { "NOX_LEVEL", SampleType.NOX_LEVEL },
                { "PM10", SampleType.PM10 },
                { "PM25", SampleType.PM25 },
                { "OZONE", SampleType.OZONE },
                { "WIND_SPEED_MAX", SampleType.WIND_SPEED_MAX },
                { "ROAD_LEVEL_OF_GRIP", SampleType.ROAD_LEVEL_OF_GRIP },
                { "ROAD_SURFACE_STATE", SampleType.ROAD_SURFACE_STATE },
                {
                    "ROAD_WATER_LAYER_THICKNESS",
                    SampleType.ROAD_WATER_LAYER_THICKNESS
                },
                { "HOPS", SampleType.HOPS },
                { "PHASE_WORKING_COUNTER", SampleType.PHASE_WORKING_COUNTER },
                { "CYCLE_BASE_COUNTER", SampleType.CYCLE_BASE_COUNTER },
                { "CYCLE_LENGTH", SampleType.CYCLE_LENGTH },
                { "STAGE", SampleType.STAGE },
                { "WIND_GUST_SPEED", SampleType.WIND_GUST_SPEED },
                { "WIND_GUST_DIRECTION", SampleType.WIND_GUST_DIRECTION },
                { "WIND_SPOT_DIRECTION", SampleType.WIND_SPOT_DIRECTION },
                { "WIND_SPOT_SPEED", SampleType.WIND_SPOT_SPEED },
                { "WIND_SITUATION", SampleType.WIND_SITUATION },
                {
                    "SNOWFALL_ACCUMULATION_RATE",
                    SampleType.SNOWFALL_ACCUMULATION_RATE
                },
                {
                    "TOTAL_PRECIPITATION_PAST_ONE_HOUR",
                    SampleType.TOTAL_PRECIPITATION_PAST_ONE_HOUR
                },
                {
                    "TOTAL_PRECIPITATION_PAST_THREE_HOURS",
                    SampleType.TOTAL_PRECIPITATION_PAST_THREE_HOURS
                },
                {
                    "TOTAL_PRECIPITATION_PAST_SIX_HOURS",
                    SampleType.TOTAL_PRECIPITATION_PAST_SIX_HOURS
                },
                {
                    "TOTAL_PRECIPITATION_PAST_TWELVE_HOURS",
                    SampleType.TOTAL_PRECIPITATION_PAST_TWELVE_HOURS
                },
                {
                    "TOTAL_PRECIPITATION_PAST_TWENTYFOUR_HOURS",
                    SampleType.TOTAL_PRECIPITATION_PAST_TWENTYFOUR_HOURS
                },
                { "TERRESTRIAL_RADIATION", SampleType.TERRESTRIAL_RADIATION },
                { "SOLAR_RADIATION", SampleType.SOLAR_RADIATION },
                { "TOTAL_RADIATION", SampleType.TOTAL_RADIATION },
                { "TOTAL_SUN_PAST_TWENTYFOUR_HOURS", SampleType.TOTAL_SUN_PAST_TWENTYFOUR_HOURS },
                { "WETBULB_TEMPERATURE", SampleType.WETBULB_TEMPERATURE },
                {
                    "MAXIMUM_TEMPERATURE_PAST_TWENTYFOUR_HOURS",
                    SampleType.MAXIMUM_TEMPERATURE_PAST_TWENTYFOUR_HOURS
                },
                {
                    "MINIMUM_TEMPERATURE_PAST_TWENTYFOUR_HOURS",
                    SampleType.MINIMUM_TEMPERATURE_PAST_TWENTYFOUR_HOURS
                },
                { "WATER_DEPTH", SampleType.WATER_DEPTH },
                { "ADJACENT_SNOW_DEPTH", SampleType.ADJACENT_SNOW_DEPTH },
                { "ROADWAY_SNOW_PACK_DEPTH", SampleType.ROADWAY_SNOW_PACK_DEPTH },
                { "PRECIPITATION_INDICATOR", SampleType.PRECIPITATION_INDICATOR },
                { "PRECIPITATION_SITUATION", SampleType.PRECIPITATION_SITUATION },
                { "PRECIPITATION_START_TIME", SampleType.PRECIPITATION_START_TIME },
                { "PRECIPITATION_ENDTIME", SampleType.PRECIPITATION_ENDTIME },
                { "CLOUD_COVER_SITUATION", SampleType.CLOUD_COVER_SITUATION },
                { "VISIBILITY_SITUATION", SampleType.VISIBILITY_SITUATION },
                { "CO2_LEVEL", SampleType.CO2_LEVEL },
                { "PAVEMENT_ELEVATION", SampleType.PAVEMENT_ELEVATION },
                { "PAVEMENT_EXPOSURE", SampleType.PAVEMENT_EXPOSURE },
                { "PAVEMENT_TEMPERATURE", SampleType.PAVEMENT_TEMPERATURE },
                { "SURFACE_BLACK_ICE_SIGNAL", SampleType.SURFACE_BLACK_ICE_SIGNAL },
                { "SURFACE_CONDUCTIVITY", SampleType.SURFACE_CONDUCTIVITY },
                { "SURFACE_FREEZING_POINT", SampleType.SURFACE_FREEZING_POINT },
                { "SURFACE_ICE_OR_WATER_DEPTH", SampleType.SURFACE_ICE_OR_WATER_DEPTH },
                { "SURFACE_SALINITY", SampleType.SURFACE_SALINITY },
                { "SURFACE_TEMPERATURE", SampleType.SURFACE_TEMPERATURE },
                {
                    "SOLAR_RADIATION_PAST_TWENTYFOUR_HOURS",
                    SampleType.SOLAR_RADIATION_PAST_TWENTYFOUR_HOURS
                },
                {
                    "RAINFALL_OR_WATER_EQUIVALENT_OF_SNOW",
                    SampleType.RAINFALL_OR_WATER_EQUIVALENT_OF_SNOW
                }
            }
        );
}
