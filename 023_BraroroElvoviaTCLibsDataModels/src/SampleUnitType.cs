namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Units referenced by the SampleUnitTypeSupported attributes. Values are implicit after
    /// Generic = 0, so insert only at the end.
    /// </summary>
    public enum SampleUnitType
    {
        //No unitOfMeisure
        Generic = 0,

        Unit,
        UnitPerHour,
        UnitPerKilometer,
        Second,
        Minute,
        Hour,
        Percentage,
        KilometerPerHour,
        MeterPerSecond,
        Millimeter,
        MillimeterPerHour,
        Meter,
        LevelOfService,

        // NEW SAMPLE VALUE DATA TYPES
        Boolean,
        DateTime,
        Color,

        //Misura della temperatura aria
        Celsius,
        Kelvin,
        Fahrenheit,
        Degree,

        //CO, NO, NO2
        PartsPerMillion,
        Decibel,

        Volt,

        CelsiusPerKilometer,
        KelvinPerKilometer,
        FahrenheitPerKilometer,

        Millibar,
        Pascal,

        PartsPerBillion,
        Gram,
        Siemens,
        Mho,

        JoulePerSquareMeter,

        WattPerSquareMeter,

        /// <summary>
        /// A stored integer of 5 means 0.5 kg/m^2.
        /// </summary>
        TenthsOfKilogramPerSquareMeter, //unità di misura 0.1 kg/m^2.

        /// <summary>
        /// Tenths units store one decimal place in an integer. For example, -3.4 °C is stored as
        /// -34 and 998.7 mbar as 9987.
        /// </summary>
        TenthsOfCelsius,
        TenthsOfMillibar,

        Centimeter,
        TenthsOfGramPerSquareMeterPerSecond,
        TenthsOfMicrometerPerSecond,
        Decimeter,

        PartsPerOneHundredBillion,
        MicroGramPerCubicMeter,

        TenthsOfMillimeter,
        TenthsOfMilliMhoPerCentimeter,
        Kilogram,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Count,
        None,
        Vehicle
    }
}
