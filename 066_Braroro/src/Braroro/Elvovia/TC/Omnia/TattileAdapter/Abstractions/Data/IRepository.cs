using Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data
{
    /// <summary>
    /// Database repository providing common CRUD operations.
    /// </summary>
    /// <typeparam name="TEntity">Database entity.</typeparam>
    public interface IRepository<TEntity> where TEntity : class, IPersistenceEntity
    {
        /// <summary>
        /// Create a new database record.
        /// </summary>
        /// <param name="entity">The entity to create.</param>
        /// <returns>Task.</returns>
        Task Create(TEntity entity);

        /// <summary>
        /// Create new database records.
        /// </summary>
        /// <param name="entities">Entities to create.</param>
        /// <returns>Task.</returns>
        Task Create(IEnumerable<TEntity> entities);

        /// <summary>
        /// Deletes a database record.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        /// <returns>Task.</returns>
        Task Delete(TEntity entity);

        /// <summary>
        /// Deletes database records.
        /// </summary>
        /// <param name="entities">Entities to delete.</param>
        /// <returns>Task.</returns>
        Task Delete(IEnumerable<TEntity> entities);

        /// <summary>
        /// Retrieves database entities.
        /// </summary>
        /// <returns>Retrieved entities.</returns>
        Task<IEnumerable<TEntity>> GetAll();
    }
}
