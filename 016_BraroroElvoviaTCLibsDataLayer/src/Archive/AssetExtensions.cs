/*
 * Merges asset lists gathered from several providers into one list keyed by lower-cased Uid.
 * Assets are split by ExternalId into a MISTIC-VMS group and a group of everything else, and each
 * group is de-duplicated. MISTIC-VMS values then overwrite fields and parameters on the non-MISTIC
 * asset with the same Uid. AssetAgent applies ManageAssets after each read.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
    static class AssetExtensions
    {
        internal const string MisticExternalId = "MISTIC-VMS";
        internal const string DeviceTypeParameter = "DeviceType";

        internal static List<Asset> ManageAssets(this IEnumerable<Asset> assets)
        {
            var list = assets?.WhereNotNull().ToList();
            // Lists of zero or one asset skip the merge and are returned as they are, so a lone
            // MISTIC-VMS asset comes back unmerged.
            if (list?.Count > 1)
            {
                // 1) datos de mistic: ExternalId==MISTIC-VMS
                // 2) datos de omnia: ExternalId!=MISTIC-VMS
                // 3) nos quedamos con las propiedades de omnia
                //    pero todo lo que venga de mistic lo sobreescribimos
                //    y parameters se queda con lo de Omnia y Mistic (fdd y ipaddress)

                // Eliminar duplicados

                var omnia = RemoveDuplicates(list.Where(f => f.ExternalId != MisticExternalId));
                var mistic = RemoveDuplicates(list.Where(f => f.ExternalId == MisticExternalId));  //La clave es siempre mínuscula
                // Keys are lower-cased, so "AB1" and "ab1" match. RemoveDuplicates has already
                // run, which keeps ToDictionary from meeting a repeated key.
                var dictOmnia = omnia.ToDictionary(a => a.Uid.ToLower());

                int cont = 0;
                foreach (var misticAsset in mistic)
                {
                    if (dictOmnia.TryGetValue(misticAsset.Uid.ToLower(), out Asset omniaAsset))
                    {
                        omniaAsset.Id = misticAsset.Id;
                        omniaAsset.Description = misticAsset.Description;
                        omniaAsset.Geometry = misticAsset.Geometry;
                        omniaAsset.DeviceTypeId = misticAsset.DeviceTypeId;
                        omniaAsset.DeviceType = misticAsset.DeviceType;
                        
                        // Parameters whose key starts with DeviceType are dropped here, so they
                        // never reach the non-MISTIC asset.
                        var misticParameters = misticAsset.Parameters?.Where(f => !f.Key.StartsWith(DeviceTypeParameter)).ToList();

                        var omniaModuleList = misticParameters?.FirstOrDefault(f => f.Key == "Modules")?.Value;
                        // A Modules entry is replaced by a ModuleList entry that holds its value
                        // split on '#'. For example, "a#b" becomes ["a","b"].
                        if (omniaModuleList != null)
                        {
                            var misticModuleList = misticParameters.FirstOrDefault(f => f.Key == "Modules");
                            string[] splitted = misticModuleList?.Value.ToString().Split('#');
                            misticParameters.Add(new AssetParameter() { Key = "ModuleList", Value = splitted });
                            misticParameters.Remove(misticParameters.FirstOrDefault(f => f.Key == "Modules"));
                        }

                        // Los parámetros de Mistic se añaden/sobreescriben a los de Omnia, el resto se mantienen.
                        if (misticParameters != null && misticParameters.Any())
                        {
                            omniaAsset.AddOrUpdateParameters(misticParameters);
                        }
                        cont++;
                    }
                }
                Logger.Debug($"Initial Assets: {list.Count()}. Omnia: {dictOmnia.Count()}. Mistic: {mistic.Count()}. Duplicated and mapped {cont}");
                // Only non-MISTIC assets are returned, and a MISTIC-VMS asset with no matching Uid
                // is dropped. For example, non-MISTIC "X1" plus MISTIC "x1" and "y2" give one
                // asset and cont 1.
                return dictOmnia.Values.ToList();
            }
            return list;
        }

        private static IEnumerable<Asset> RemoveDuplicates(this IEnumerable<Asset> assets)
        {
            // For each lower-cased Uid, the last asset in input order is kept.
            return assets
                   .GroupBy(a => a.Uid.ToLower())
                   .Select(a => a.Last());
        }
    }
}
