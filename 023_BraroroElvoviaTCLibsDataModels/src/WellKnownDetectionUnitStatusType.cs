namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// NoInfo is zero and is the default. Up is 1 and Down is 2.
    /// </summary>
    public enum WellKnownDetectionUnitStatusType
    {
        NoInfo = 0,
        Up = 1,
        Down = 2,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Ok,
        Error,
        Detection,
        Empty
    }
}
