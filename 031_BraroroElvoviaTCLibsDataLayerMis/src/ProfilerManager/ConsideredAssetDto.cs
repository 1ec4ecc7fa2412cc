/*
 * Holds one row of ArcConsideredAssetsSelectAsn15 results: a single asset identifier string.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager {
    public class ConsideredAssetDto
    {
        public string AssetGuid { get; set; }
    }
}
