/*
 * Narrows an EF Core context to the members the persistence code uses: adding, updating, removing,
 * finding, querying and saving entities. DbContext0 satisfies it through DbContext's own public
 * members with matching signatures. Callers can therefore hold a context only through this
 * interface and dispose it synchronously or asynchronously.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite.Context {
   
   internal interface IDbContext: IDisposable, IAsyncDisposable {

      public EntityEntry Add(object entity);

      public void AddRange(IEnumerable<object> entities);

      public Task AddRangeAsync(object[] entities);

      public EntityEntry<TEntity> Update<TEntity>(TEntity entity) where TEntity : class;

      public EntityEntry Remove(object entity);

      public void RemoveRange(params object[] entities);

      public DbSet<TEntity> Set<TEntity>() where TEntity : class;

      public TEntity Find<TEntity>(params object[] keyValues) where TEntity : class;

      public IQueryable<TResult> FromExpression<TResult>(Expression<Func<IQueryable<TResult>>> expression);

      /// <summary>
      /// Returns the number of state entries written to the database.
      /// </summary>
      public int SaveChanges();

      public Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
   }
}
