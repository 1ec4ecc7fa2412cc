/*
 * Configuration contract exposing one read-only integer setting, MeasurementMinutesPredicted.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config
{
    public interface IDataLayerMisticConfig
    {
        int MeasurementMinutesPredicted { get; }
    }
}
