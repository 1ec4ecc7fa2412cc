/*
 * Declares enums whose members carry OriginalName attributes, which Google.Protobuf reflection
 * uses to match each C# member to its prefixed value name in the proto schema, and an interface
 * for converting values to and from AnyObject. The enums hold no logic. Their numeric values are
 * what is written in the binary format, so renumbering a member changes how existing serialized
 * data decodes. JSON formatting and parsing in Google.Protobuf read the attribute string rather
 * than the C# identifier, so renaming a member alone leaves its JSON name unchanged.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    #region enums
    /// <summary>
    /// Zero is NoInfo, so a message whose status field was never set reads back as NoInfo rather
    /// than Up or Down.
    /// </summary>
    public enum DetectionUnitStatusType
    {
        [OriginalName("DetectionUnitStatusType_NoInfo")]
        NoInfo = 0,
        [OriginalName("DetectionUnitStatusType_Up")]
        Up = 1,
        [OriginalName("DetectionUnitStatusType_Down")]
        Down = 2,
    }

    /// <summary>
    /// Unknown and None are separate values: an unset field decodes as Unknown (0), while None (1)
    /// appears only when a sender writes it explicitly.
    /// </summary>
    public enum MeasurementClassificationType
    {
        [OriginalName("MeasurementClassificationType_Unknown")]
        Unknown = 0,
        [OriginalName("MeasurementClassificationType_None")]
        None = 1,
        /// <summary>
        /// The attribute string and the member name must match the proto value name exactly for
        /// JSON round trips, so both are kept as written.
        /// </summary>
        [OriginalName("MeasurementClassificationType_VehicleLenght")]
        VehicleLenght = 2,
        [OriginalName("MeasurementClassificationType_VehicleSpeed")]
        VehicleSpeed = 3,
        [OriginalName("MeasurementClassificationType_VehicleWeight")]
        VehicleWeight = 4,
        [OriginalName("MeasurementClassificationType_Nationality")]
        Nationality = 5,
        [OriginalName("MeasurementClassificationType_VehicleClass")]
        VehicleClass = 6,
    }

    /// <summary>
    /// Generic is the zero value and is what an unset data type field decodes to.
    /// </summary>
    public enum MeasurementDataType
    {
        [OriginalName("MeasurementDataType_Generic")]
        Generic = 0,
        [OriginalName("MeasurementDataType_Point")]
        Point = 1,
        [OriginalName("MeasurementDataType_Probe")]
        Probe = 2,
        [OriginalName("MeasurementDataType_Section")]
        Section = 3,
        [OriginalName("MeasurementDataType_Crowd")]
        Crowd = 4,
        [OriginalName("MeasurementDataType_Continuous")]
        Continuous = 5,
    }

    /// <summary>
    /// Add is 0, so a notification whose action field is never set decodes as Add. Update or Remove
    /// must be written explicitly.
    /// </summary>
    public enum NotificationActions
    {
        [OriginalName("NotificationActions_Add")]
        Add = 0,
        [OriginalName("NotificationActions_Update")]
        Update = 1,
        [OriginalName("NotificationActions_Remove")]
        Remove = 2,
    }

    /// <summary>
    /// Alarm is the zero default, so an unset type field cannot be told apart from an explicit
    /// Alarm.
    /// </summary>
    public enum NotificationType
    {
        [OriginalName("NotificationType_Alarm")]
        Alarm = 0,
        [OriginalName("NotificationType_Event")]
        Event = 1,
        [OriginalName("NotificationType_ResponsePlan")]
        ResponsePlan = 2,
        [OriginalName("NotificationType_ServiceLevel")]
        ServiceLevel = 3,
    }

    /// <summary>
    /// An unset status reads as Unknown (0). Success (1) must be set explicitly, so a missing
    /// status is not taken as success.
    /// </summary>
    public enum ResponseStatusType
    {
        [OriginalName("ResponseStatusType_Unknown")]
        Unknown = 0,
        [OriginalName("ResponseStatusType_Success")]
        Success = 1,
        [OriginalName("ResponseStatusType_ServerError")]
        ServerError = 2,
        [OriginalName("ResponseStatusType_ClientError")]
        ClientError = 3,
    }

    /// <summary>
    /// Generic (0) is the default unit for an unset field. Members run from 0 to 46 with no gaps.
    /// </summary>
    public enum SampleUnitType
    {
        [OriginalName("SampleUnitType_Generic")]
        Generic = 0,
        [OriginalName("SampleUnitType_Unit")]
        Unit = 1,
        [OriginalName("SampleUnitType_UnitPerHour")]
        UnitPerHour = 2,
        [OriginalName("SampleUnitType_UnitPerKilometer")]
        UnitPerKilometer = 3,
        [OriginalName("SampleUnitType_Second")]
        Second = 4,
        [OriginalName("SampleUnitType_Minute")]
        Minute = 5,
        [OriginalName("SampleUnitType_Hour")]
        Hour = 6,
        [OriginalName("SampleUnitType_Percentage")]
        Percentage = 7,
        [OriginalName("SampleUnitType_KilometerPerHour")]
        KilometerPerHour = 8,
        [OriginalName("SampleUnitType_MeterPerSecond")]
        MeterPerSecond = 9,
        [OriginalName("SampleUnitType_Millimeter")]
        Millimeter = 10,
        [OriginalName("SampleUnitType_MillimeterPerHour")]
        MillimeterPerHour = 11,
        [OriginalName("SampleUnitType_Meter")]
        Meter = 12,
        [OriginalName("SampleUnitType_LevelOfService")]
        LevelOfService = 13,
        [OriginalName("SampleUnitType_Boolean")]
        Boolean = 14,
        [OriginalName("SampleUnitType_DateTime")]
        DateTime = 15,
        [OriginalName("SampleUnitType_Color")]
        Color = 16,
        [OriginalName("SampleUnitType_Celsius")]
        Celsius = 17,
        [OriginalName("SampleUnitType_Kelvin")]
        Kelvin = 18,
        [OriginalName("SampleUnitType_Fahrenheit")]
        Fahrenheit = 19,
        [OriginalName("SampleUnitType_Degree")]
        Degree = 20,
        [OriginalName("SampleUnitType_PartsPerMillion")]
        PartsPerMillion = 21,
        [OriginalName("SampleUnitType_Decibel")]
        Decibel = 22,
        [OriginalName("SampleUnitType_Volt")]
        Volt = 23,
        [OriginalName("SampleUnitType_CelsiusPerKilometer")]
        CelsiusPerKilometer = 24,
        [OriginalName("SampleUnitType_KelvinPerKilometer")]
        KelvinPerKilometer = 25,
        [OriginalName("SampleUnitType_FahrenheitPerKilometer")]
        FahrenheitPerKilometer = 26,
        [OriginalName("SampleUnitType_Millibar")]
        Millibar = 27,
        [OriginalName("SampleUnitType_Pascal")]
        Pascal = 28,
        [OriginalName("SampleUnitType_PartsPerBillion")]
        PartsPerBillion = 29,
        [OriginalName("SampleUnitType_Gram")]
        Gram = 30,
        [OriginalName("SampleUnitType_Siemens")]
        Siemens = 31,
        [OriginalName("SampleUnitType_Mho")]
        Mho = 32,
        [OriginalName("SampleUnitType_JoulePerSquareMeter")]
        JoulePerSquareMeter = 33,
        [OriginalName("SampleUnitType_WattPerSquareMeter")]
        WattPerSquareMeter = 34,
        /// <summary>
        /// The TenthsOf members are distinct numbers from their whole-unit counterparts, for
        /// example TenthsOfCelsius is 36 while Celsius is 17.
        /// </summary>
        [OriginalName("SampleUnitType_TenthsOfKilogramPerSquareMeter")]
        TenthsOfKilogramPerSquareMeter = 35,
        [OriginalName("SampleUnitType_TenthsOfCelsius")]
        TenthsOfCelsius = 36,
        [OriginalName("SampleUnitType_TenthsOfMillibar")]
        TenthsOfMillibar = 37,
        [OriginalName("SampleUnitType_Centimeter")]
        Centimeter = 38,
        [OriginalName("SampleUnitType_TenthsOfGramPerSquareMeterPerSecond")]
        TenthsOfGramPerSquareMeterPerSecond = 39,
        [OriginalName("SampleUnitType_TenthsOfMicrometerPerSecond")]
        TenthsOfMicrometerPerSecond = 40,
        [OriginalName("SampleUnitType_Decimeter")]
        Decimeter = 41,
        [OriginalName("SampleUnitType_PartsPerOneHundredBillion")]
        PartsPerOneHundredBillion = 42,
        [OriginalName("SampleUnitType_MicroGramPerCubicMeter")]
        MicroGramPerCubicMeter = 43,
        [OriginalName("SampleUnitType_TenthsOfMillimeter")]
        TenthsOfMillimeter = 44,
        [OriginalName("SampleUnitType_TenthsOfMilliMhoPerCentimeter")]
        TenthsOfMilliMhoPerCentimeter = 45,
        /// <summary>
        /// Kilogram holds the highest number, 46. A new unit needs a number above 46 so it does not
        /// collide with an existing value.
        /// </summary>
        [OriginalName("SampleUnitType_Kilogram")]
        Kilogram = 46,
    }
    #endregion

    #region interface
    /// <summary>
    /// ToObject turns an AnyObject back into a CLR value, and the ToAny overloads go the other way.
    /// Overloads are chosen by static type, so an argument typed as object uses the object overload
    /// even when the runtime instance is a protobuf message.
    /// </summary>
    public interface IProtocolConverter
    {
        object ToObject(AnyObject value);
        AnyObject ToAny(object value);
        AnyObject ToAny(Google.Protobuf.IMessage value);
    }
    #endregion
}
