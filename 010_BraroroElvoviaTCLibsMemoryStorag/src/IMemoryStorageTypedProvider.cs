/*
 * A typed entity store keyed by string, with lookups by key, by unique index, by secondary index
 * or by predicate. It also offers single and batch Set and Delete, and raises an Update event that
 * carries UpdateEventArgs. Indexes are registered by name with a function that extracts the
 * indexed value from an entity.
 */
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface IMemoryStorageTypedProvider<TEntity>
    {
        event EventHandler<UpdateEventArgs> Update;

        string Name { get; }

        long Count { get; }

        bool Exists(string key);

        TEntity Get(string key);

        IEnumerable<TEntity> GetAll();

        /// <summary>
        /// A unique index resolves to one entity, while a secondary index resolves to many.
        /// </summary>
        TEntity Get(object key, string uniqueIndex);
       
        TEntity Get<TKey>(TKey key, string uniqueIndex);

        IEnumerable<TEntity> GetAll<TKey>(TKey key, string secondaryIndex);

        /// <summary>
        /// Each tuple pairs a key value with the name of the secondary index it is looked up in.
        /// </summary>
        IEnumerable<TEntity> GetAll(Tuple<object, string>[] secondaryIndex);

        IEnumerable<TEntity> Where(Func<TEntity, bool> predicate);

        IEnumerable<string> GetKeys<TKey>(TKey key, string secondaryIndex);

        void Set(TEntity entity);

        void Set(IEnumerable<TEntity> entities);

        void Delete(TEntity entity);

        void Delete(IEnumerable<TEntity> entities);

        void Delete(string key);

        void Delete(IEnumerable<string> keys);

        void DeleteAll();

        /// <summary>
        /// Both index methods return the provider, so registrations can be chained.
        /// </summary>
        IMemoryStorageTypedProvider<TEntity> AddUniqueIndex(string uniqueIndex, Func<TEntity, object> function);

        IMemoryStorageTypedProvider<TEntity> AddSecondaryIndex(string secondaryIndex, Func<TEntity, object> function);
    }
}
