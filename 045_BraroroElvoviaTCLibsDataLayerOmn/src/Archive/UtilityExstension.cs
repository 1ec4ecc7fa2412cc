/*
 * Extension methods that load parameter rows through an IParameterSelect and attach them to assets
 * as key and value pairs. Both set properties on the passed query before running it, so a query
 * instance shared between callers keeps the last device type and id written to it. A null query
 * returns the input unchanged.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;

using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public static class UtilityExstension
    {
        /// <summary>
        /// For a list, only DeviceType is set; rows are grouped by Id and each group goes to the
        /// first asset with that Id, and groups with no match are skipped.
        /// </summary>
        public static List<Asset> FillAssetParamaters(this List<Asset> assets, OmniaDeviceType deviceType, IParameterSelect resolve)
        {
            if (resolve == null)
            {
                return assets;
            }

            resolve.DeviceType = deviceType;
            var parameters = resolve.Execute();
            if (parameters != null && parameters.Any())
            {
                var groupBy = parameters.GroupBy(x => x.Id, (key, g) => new { ObjectID = key, Values = g.ToList() });
                foreach (var item in groupBy)
                {
                    var site = assets.Where(a => a.Id == item.ObjectID)?.FirstOrDefault();
                    if (site != null)
                    {
                        site.AddOrUpdateParameters(item.Values.Select(v => new AssetParameter { Key = v.ParameterKey, Value = v.ParameterValue }));
                        assets.AddOrUpdate(site);
                    }
                }
            }

            return assets;
        }

        /// <summary>
        /// For a single asset, DeviceId is set to id as well, and every returned row is attached to
        /// this asset without any check against the asset's own Id.
        /// </summary>
        public static Asset FillAssetParamaters(this Asset asset, OmniaDeviceType deviceType, int id, IParameterSelect resolve)
        {
            if (resolve == null)
            {
                return asset;
            }
            resolve.DeviceType = deviceType;
            resolve.DeviceId = id;
            var parameters = resolve.Execute();
            if (parameters != null && parameters.Any())
            {
                var assetParameters = parameters.Select(v => new AssetParameter { Key = v.ParameterKey, Value = v.ParameterValue });
                // The parameters are attached only when the projection has at least one item.
                if (assetParameters != null && assetParameters.Any())
                {
                    asset.AddOrUpdateParameters(assetParameters);
                }
            }

            return asset;
        }
    }
}
