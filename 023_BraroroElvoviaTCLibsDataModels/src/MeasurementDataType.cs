namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Generic is zero and is the default; the other values follow by position, so order matters.
    /// </summary>
    public enum MeasurementDataType
    {
        Generic = 0,
        Point,
        Probe,
        Section,
        Crowd,
        Continuous,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Real
    }
}
