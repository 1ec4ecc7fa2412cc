/*
 * Exposes a read-only string identifier for an asset to implementers.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IAssetUid
    {
        string AssetUid { get; }
    }
}
