/*
 * Sends asset reads and writes to the providers that the dependency resolver returns. Every read
 * passes through ManageAssets, so records from several providers come back merged into one list.
 * Reads ask either all providers or only the System-category providers for the given asset types.
 * Writes ask the providers registered for the asset's own category and type. The resolver is the
 * only state, and the constructor rejects null.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
    public class AssetAgent : IAssetAgent
    {
        private readonly IDependencyResolver dependency;

        public AssetAgent(IDependencyResolver dependency)
        {
            this.dependency = dependency ?? throw new System.ArgumentNullException(nameof(dependency));
        }

        /// <summary>
        /// ToList materializes the merged result, so providers are queried once here rather than
        /// each time the caller enumerates it.
        /// </summary>
        public IEnumerable<Asset> Select()
        {
            return dependency.GetAssetProviders()
                             .SelectMany(p => p.Select())
                             .ManageAssets()
                             .ToList();
        }
        
        /// <summary>
        /// Each provider returns at most one asset for the guid. After the merge drops nulls, the
        /// first remaining asset is returned, or null when no provider has it.
        /// </summary>
        public Asset Select(string guid)
        {
            return dependency.GetAssetProviders()
                             .Select(p => p.Select(guid))
                             .ManageAssets()
                             .FirstOrDefault();
        }
        
        public IEnumerable<Asset> Select(AssetType type)
        {
            return dependency.GetAssetProviders(AssetCategoryType.System, type)                             
                             .SelectMany(p => p.Select())
                             .ManageAssets()
                             .ToList();
        }
        
        public IEnumerable<Asset> Select(IEnumerable<AssetType> types)
        {
            return dependency.GetAssetProviders(AssetCategoryType.System, types)                             
                             .SelectMany(p => p.Select())
                             .ManageAssets()
                             .ToList();
        }
        
        public Asset Insert(Asset value)
        {
            return ExecuteCommand(value, (p, a) => p.Insert(a));
        }
        
        public Asset Update(Asset value)
        {
            return ExecuteCommand(value, (p, a) => p.Update(a));
        }
        
        public Asset Remove(Asset value)
        {
            // Remove and Disable report success by returning the same asset instance. They return
            // null when the last provider to run returns false.
            return ExecuteCommand(value, (p, a) => p.Remove(a) ? a : null);
        }
        
        public Asset Disable(Asset value)
        {
            return ExecuteCommand(value,  (p, a) => p.Disable(a) ? a : null);
        }

        /// <summary>
        /// Only the first parameters provider registered for the type is asked. When there is none,
        /// the result is an empty list rather than null.
        /// </summary>
        public IEnumerable<AssetParameter> SelectParameteres(AssetType type, string parameterType)
        {
            return dependency.GetAssetProviders<IAssetParametersProvider>(type).FirstOrDefault()?.SelectParameters(parameterType) ?? new List<AssetParameter>();
        }

        /// <summary>
        /// Ejecuta un comando sobre todos los proveedores disponibles
        /// </summary>
        private Asset ExecuteCommand(Asset asset, System.Func<IAssetProvider, Asset, Asset> command)
        {
            // Every matching provider runs the command, but only the last provider's return value
            // is kept. With no matching providers the result stays null.
            Asset result = null;
            
            var providers = dependency.GetAssetProviders(asset.Category, asset.Type);
            foreach(var provider in providers)
            {
                result = command(provider, asset);
            }
            return result;
        }
    }
}
