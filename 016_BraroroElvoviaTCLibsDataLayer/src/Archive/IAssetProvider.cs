/*
 * Asset data source contract: select all, or one by guid or by integer device id, plus insert,
 * update, remove and disable.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
	public interface IAssetProvider
	{
		IEnumerable<Asset> Select();

		Asset Select(string guid);

        Asset Select(int deviceId);

		Asset Insert(Asset value);

		Asset Update(Asset value);

		bool Remove(Asset value);

		bool Disable(Asset value);
	}
}
