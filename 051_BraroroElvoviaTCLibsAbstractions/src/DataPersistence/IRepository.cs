using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence
{
    /// <summary>
    /// Stores and reads entities of one type; Get returns null when no row has the key values.
    /// </summary>
    public interface IRepository<TEntity> where TEntity : class
    {
        void Add(TEntity entity);

        Task AddRangeAsync(IEnumerable<TEntity> entities);

        void Update(TEntity entity);

        Task UpdateAsync(TEntity entity);

        TEntity[] GetAll();

        TEntity[] GetAll(Expression<Func<TEntity, bool>> expresion);

        TEntity Get(object[] keyValues);

        void Delete(TEntity entity);

        int Delete(IEnumerable<TEntity> entities);

        Task DeleteAsync(IEnumerable<TEntity> entities);
    }
}
