/*
 * Finds data providers of a requested type through the dependency resolver, either every
 * registered one or only those named in the data-layer config. An asset lookup first gets the
 * asset from the status map, then passes the asset's type on to the asset-type overload. The
 * asset-type and measurement-type overloads read their own config lists. For each matching entry,
 * the entry's database value, turned into a string, is the name used to resolve one provider.
 */
using System;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataLayer.Config;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    /// <inheritdoc />
    public class DataProviderManager : IDataProviderManager
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IStatusMap statusMap;
        private readonly IDataLayerConfig config;

        public DataProviderManager(IDependencyResolver dependencyResolver, IStatusMap statusMap, IDataLayerConfig config)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public T[] GetProviders<T>() where T : class
        {
            return dependencyResolver.ResolveAll<T>()
                                     .NotNullOrEmpty(() => $"No providers found for '{typeof(T).FullName}'")
                                     .ToArray();
        }

        public T2[] GetProviders<T1, T2>() where T1 : class where T2 : class
        {
            // Resolves every T1 and keeps only those that also implement T2, since the as cast
            // yields null for the rest. The result may be empty.
            return
                dependencyResolver.ResolveAll<T1>()
                                  .Select(a => a as T2)
                                  .WhereNotNull()
                                  .ToArray();
        }

        public T[] GetProviders<T>(string assetUid) where T : class
        {
            var asset = statusMap.Asset.Get(assetUid).NotNull(() => $"Asset '{assetUid}' not found on StatusMap");

            return GetProviders<T>(asset.Type);
        }

        public T[] GetProviders<T>(MeasurementType measurementType) where T : class
        {
            // A null config list gives an empty array. Each matching entry resolves one provider,
            // so two entries for the same measurement type give a two-element array in config
            // order.
            return config.MeasurementTypeDatabase?.Where(a => a.Type == measurementType)
                                                 .Select(db => dependencyResolver.Resolve<T>(db.DataBase.ToString()))
                                                 .ToArray() ?? Array.Empty<T>();
        }

        public T[] GetProviders<T>(AssetType assetType) where T : class
        {
            var databases = config.AssetTypeDatabase
                                  ?.Where(a => a.Type == assetType)
                                  .NotNullOrEmpty(() => Logger.Debug($"No database config found for '{assetType}'"));

            // Each provider resolved by name is passed through NotNull with a message naming T. A
            // null database list gives an empty array.
            return databases?.Select(db => dependencyResolver.Resolve<T>(db.DataBase.ToString()).NotNull(() => $"No provider found for '{typeof(T).FullName}'"))
                            .ToArray() ?? Array.Empty<T>();
        }
    }
}
