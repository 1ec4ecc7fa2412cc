/*
 * Pairs an integer incident id with an asset guid held as a string.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS
{
    public class EamsGisAssetIncidentIdModel
    {
        public int IncidentId { set; get; }
        public string AssetGuid { set; get; }
    }
}
