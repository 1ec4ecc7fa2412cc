/*
 * A database-level contract with connection settings, a Cleaned event, typed provider creation,
 * and Start, Lock, Unlock, Clear and Flush.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface IMemoryStorageDatabase
    {
        event EventHandler Cleaned;
        
        string Host { get; set; }

        int Port { get; set; }

        int Db { get; set; }

        int Version { get; }

        /// <summary>
        /// getKey turns each entity into its string key.
        /// </summary>
        IMemoryStorageTypedProvider<TEntity> CreateProvider<TEntity>(IProviderProperties properties, Func<TEntity, string> getKey);

        void Start();

        void Lock();

        void Unlock();

        void Clear();

        void Flush();
    }
}
