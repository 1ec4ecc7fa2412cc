/*
 * Read-only configuration exposing arrays of asset type and measurement type database settings.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Config
{
    public interface IDataLayerConfig
    {
        AssetTypeDatabase[] AssetTypeDatabase { get; }

       MeasurementTypeDatabase[] MeasurementTypeDatabase { get; }
    }
}
