/*
 * Typed lookups over the asset provider. Each one names an index that the status map adds for
 * assets: ExternalKey (unique), Type, DeviceKey or SystemKey. The index names come from nameof, so
 * they stay tied to the Asset property names.
 */
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    public static class MemoryStorageTypedProviderAssetExtensions
    {
        public static Asset Get(this IMemoryStorageTypedProvider<Asset> provider, AssetExternalKey externalKey)
        {
            return provider.Get(externalKey, nameof(Asset.ExternalKey)) as Asset;
        }
        
        public static Asset[] GetAll(this IMemoryStorageTypedProvider<Asset> provider, AssetType type)
        {
            return provider.GetAll(type, nameof(Asset.Type)).ToArray();
        }

        public static Asset[] GetAll(this IMemoryStorageTypedProvider<Asset> provider, DeviceKey deviceKey)
        {
            return provider.GetAll(deviceKey, nameof(Asset.DeviceKey)).ToArray();
        }
          
        public static Asset[] GetAll(this IMemoryStorageTypedProvider<Asset> provider, SystemKey systemKey)
        {
            return provider.GetAll(systemKey, nameof(Asset.SystemKey)).ToArray();
        }
        
        public static string[] GetKeys(this IMemoryStorageTypedProvider<Asset> provider, AssetType type)
        {
            return provider.GetKeys(type, nameof(Asset.Type)).ToArray();
        }
          
        /// <summary>
        /// For each requested type, scans every asset of that type. It keeps an asset when its
        /// AssociatedAssets entry under this asset's type name contains this asset's Uid. For
        /// example, an asset of type X with Uid u1 matches a type-Y asset that holds
        /// AssociatedAssets["X"] = [u1]. Listing a type twice returns its matches twice.
        /// </summary>
        public static Asset[] GetAssociatedAssets(this IMemoryStorageTypedProvider<Asset> provider, Asset asset, AssetType[] associatedTypes)
        {
            return associatedTypes
                .SelectMany(type => provider.GetAll(type).Where(a => 
                    a.AssociatedAssets.TryGetValue(asset.Type.ToString(), out var value) && value.Any(x => asset.Uid.Equals(x))))
                .ToArray();
        }
    }
}
