/*
 * Asset operations for callers: Select returns all assets, one by guid, or those of given types;
 * Remove and Disable return an Asset where IAssetProvider returns bool.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
	public interface IAssetAgent
	{
		IEnumerable<Asset> Select();

        Asset Select(string guid);

        IEnumerable<Asset> Select(AssetType type);

        IEnumerable<Asset> Select(IEnumerable<AssetType> types);

        Asset Insert(Asset value);

        Asset Update(Asset value);		

        Asset Remove(Asset value);

        Asset Disable(Asset asset);

        IEnumerable<AssetParameter> SelectParameteres(AssetType type, string request);
	}
}
