/*
 * Coordinates a process-level storage and a shared storage. Connection settings, locking, flushing
 * and clearing go to the process storage, while CreateProvider picks one of the two storages for
 * each typed provider. Start preloads the process cache from shared storage for every registered
 * IMemoryEntityStarter, and Clear empties that cache and raises Cleaned. Preloading and clearing
 * take effect only when the process storage also implements IMemoryCacheProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Cache;
using Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public class MemoryStorageDatabase : IMemoryStorageDatabase
    {
        private readonly IProcessStorage processMemoryProvider;
        private readonly ISharedStorage sharedMemoryProvider;
        private readonly IDependencyResolver dependency;

        public event EventHandler Cleaned;

        public int Version => 0;

        public MemoryStorageDatabase(IProcessStorage processMemoryProvider, ISharedStorage sharedMemoryProvider, IDependencyResolver dependency)
        {
            this.sharedMemoryProvider = sharedMemoryProvider ?? throw new ArgumentNullException(nameof(sharedMemoryProvider));
            this.processMemoryProvider = processMemoryProvider ?? throw new ArgumentNullException(nameof(processMemoryProvider));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }

        public string Host
        {
            get => processMemoryProvider.Host;
            set => processMemoryProvider.Host = value;
        }

        public int Port
        {
            get => processMemoryProvider.Port;
            set => processMemoryProvider.Port = value;
        }

        public int Db
        {
            get => processMemoryProvider.Db;
            set => processMemoryProvider.Db = value;
        }

		public IMemoryStorageTypedProvider<TEntity> CreateProvider<TEntity>(IProviderProperties properties, Func<TEntity, string> getKey)
		{
			// EnableCache false selects the shared storage and true selects the process storage.
			// The properties are logged each time a provider is created.
			ISharedStorage memoryProvider = new Func<ISharedStorage>(() =>
			{

				Logger.Info($"{properties}");

				if (!properties.EnableCache)
				{
					return sharedMemoryProvider;
				}
				else return processMemoryProvider;
			})();

			// Apply Global Filter
			if (properties.ManagedData != null && properties.ManagedData.Any())
			{
				// Adds a filter on the chosen storage for this entity's hash, built from the
				// secondary index keys of the managed data names; for example, ManagedData
				// ["Region"] on Order gives "Order:Secondary:Region".
				memoryProvider.AddFilter(EntityHelper.EntityKey<TEntity>(),
					properties.ManagedDataOperation,
					properties.ManagedData.Select((key) => EntityHelper.SecondaryIndexKey<TEntity>(key)).ToArray());
			}

			return new MemoryStorageTypedProvider<TEntity>(memoryProvider, getKey, properties.Name);
		}
		public void Start()
        {
            // Without a cache-capable process storage there is nothing to preload.
            if (!(processMemoryProvider is IMemoryCacheProvider cache)) { return; }

            var fillCache = dependency.ResolveAll<IMemoryEntityStarter>().ToList();

            if (!fillCache.Any())
            {
                Logger.Info("No Entity Starter has been registered");
                return;
            }

            fillCache.ForEach(x => {
                // Each entity type is cached under its short type name. Its factory reads the
                // whole "<Type>:Values" hash from shared storage into a dictionary.
                cache.TryAdd(x.Entity.Name, () => sharedMemoryProvider.HashGetAll<object>(EntityHelper.EntityKey(x.Entity)).ToDictionary((v) => v.Key, (v) => v.Value));
            });

            Logger.Info("Cache updated.");

        }

        public void Lock()
        {
            processMemoryProvider.Lock();
        }

        public void Unlock()
        {
            processMemoryProvider.Unlock();
        }

        public void Clear()
        {
            (processMemoryProvider as IMemoryCacheProvider)?.Clear();

            // Cleaned is raised even when the process storage has no cache to clear.
            Cleaned?.Invoke(this, new EventArgs());
        }

        public void Flush()
        {
            processMemoryProvider.Flush();
        }
    }
}
