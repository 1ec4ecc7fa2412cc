/*
 * Kinds of origin a data value can come from. No member sets a value, so each one's integer is its
 * position, starting with None at 0.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum DataSourceType
    {
        None,
        /// <summary>
        /// Collected is 1 and FCD is 16. Any member inserted above Computed would shift every later
        /// integer.
        /// </summary>
        Collected,
        Extended,
        Harmonized,
        Simulated,
        Assigned,
        Observed,
        ShortTermPredicted,
        MidTermPredicted,
        VehicleTag,
        TravelTime,
        Journey,
        Class,
        Desired,
        Arc,
        Lane,
        FCD,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Computed,
        Mistic,
        OmniaRawDataSource,
        OmniaUnknownModel,
        Predicted,
        RawData,
        UdTagRawData,
        Obs,
        Pre,
        Asn,
        Harm,
        FloatingCarData,
        Vehicles,
        FuturePredicted,
        Measurements,
        Observations,
        ShortTermPredicted2
    }
}
