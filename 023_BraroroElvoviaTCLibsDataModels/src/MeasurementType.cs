using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Generic is zero and is the default; the other values follow by position, so order matters.
    /// </summary>
    public enum MeasurementType
    {
        Generic = 0,
        Traffic,
        Tracking,
        MeansOfTransport,
        TrafficSignal,
        Parking,
        Environment,
        Enforcement,
        Journey,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Standard
    }
}
