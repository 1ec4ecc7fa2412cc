/*
 * Declares the persistence operations repositories offer over entities implementing
 * IPersistenceEntity, with asynchronous writes and synchronous reads.
 */
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Measuring;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data
{
    /// <summary>
    /// Interface for all repositories
    /// </summary>
    public interface IRepository<TEntity> where TEntity : class, IPersistenceEntity
    {
        Task AddAsync(TEntity entity);
        Task AddRangeAsync(IEnumerable<TEntity> entities);
        Task UpdateAsync(TEntity entity);
        IEnumerable<TEntity> GetAll();
        TEntity Get(object[] keyvalues);
        /// <summary>
        /// MeasureRepository calls the factory only when no entity matches the key values.
        /// </summary>
        TEntity GetOrAdd(object[] keyvalues, Func<TEntity> entityFactory);
        Task DeleteAsync(TEntity entity);
        Task DeleteAsync(IEnumerable<TEntity> entities);
        /// <summary>
        /// MeasureRepository removes every stored row of the type and returns those entities.
        /// </summary>
        TEntity[] Clear();

    }
}
