/*
 * Exposes one read-only flag for using a historical measurements database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementsStorageOptions
    {
        public bool UseMeasurementsHistoricalDatabase { get; }
    }
}
