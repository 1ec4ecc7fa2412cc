/*
 * Implements both the local repository interface and the shared DataPersistence repository over
 * MeasureDbContext. Each operation asks the factory for a new context, does its work, saves, and
 * disposes the context. As a result, no change tracking survives between calls, and returned
 * entities are no longer tracked. The shared interface's synchronous members wrap the asynchronous
 * ones and block on them with Wait.
 */
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DataPersistence = Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data
{
    public class MeasureRepository<TEntity> : IRepository<TEntity>, DataPersistence.IRepository<TEntity> where TEntity : class, IPersistenceEntity
    {
        /// <summary>
        /// Shared by all members; each call obtains its own context from it.
        /// </summary>
        protected readonly IDbContextFactory<MeasureDbContext> contextFactory;

        public MeasureRepository(IDbContextFactory<MeasureDbContext> contextFactory)
        {
            this.contextFactory = contextFactory ?? throw new ArgumentNullException(nameof(contextFactory));
        }

        public async Task AddAsync(TEntity entity)
        {
            // A single entity goes through the range path, so it uses one context and one save.
            await this.AddRangeAsync(new[] { entity });
        }

        public async Task AddRangeAsync(IEnumerable<TEntity> entities)
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                await context.AddRangeAsync(entities);
                await context.SaveChangesAsync();
            }
        }

        public async Task UpdateAsync(TEntity entity)
        {
            await using (var context = this.contextFactory.GetDbContext())
            {
                // Update marks the given entity as modified, so all of its mapped properties are
                // written back.
                context.Update(entity);
                await context.SaveChangesAsync();
            }
        }

        public IEnumerable<TEntity> GetAll()
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                // The set is copied into a list before the context is disposed. Enumerating the
                // query after disposal would use a disposed context.
                return new List<TEntity>(context.Set<TEntity>());
            }
        }

        public TEntity GetOrAdd(object[] keyvalues, Func<TEntity> entityFactory)
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                // Find checks tracked entities before querying. A fresh context tracks nothing, so
                // this always goes to the database.
                var result = context.Find<TEntity>(keyvalues);

                if (result == null)
                {
                    // The factory runs only on a miss. The new entity is saved at once and
                    // returned to the caller.
                    result = entityFactory();
                    context.Add(result);
                    context.SaveChanges();
                }
                return result;
            }
        }
        public TEntity Get(object[] keyvalues)
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                return context.Find<TEntity>(keyvalues);
            }
        }

        public async Task DeleteAsync(IEnumerable<TEntity> entities)
        {
            await using (var context = this.contextFactory.GetDbContext())
            {
                // The entities are attached and marked deleted, and SaveChanges issues a delete
                // for each one by key.
                context.RemoveRange(entities);
                await context.SaveChangesAsync();
            }
        }
        public async Task DeleteAsync(TEntity entity)
        {
            await using (var context = this.contextFactory.GetDbContext())
            {
                context.Remove(entity);
                await context.SaveChangesAsync();
            }
        }
        public TEntity[] Clear()
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                // All rows are loaded first so that the removed entities can be returned after the
                // delete is saved.
                var toRemove = context.Set<TEntity>().ToArray();
                context.RemoveRange(toRemove);
                context.SaveChanges();

                return toRemove;
            }
        }

        public TEntity[] GetAll(Expression<Func<TEntity, bool>> expresion)
        {
            using (var context = this.contextFactory.GetDbContext())
            {
                // The expression is translated into the database query and materialised before the
                // context is disposed.
                return context.Set<TEntity>().Where(expresion).ToArray();
            }
        }

        // The rest of the shared repository interface the managers are given, over the members above.
        void DataPersistence.IRepository<TEntity>.Add(TEntity entity) => AddAsync(entity).Wait();

        void DataPersistence.IRepository<TEntity>.Update(TEntity entity) => UpdateAsync(entity).Wait();

        TEntity[] DataPersistence.IRepository<TEntity>.GetAll() => GetAll().ToArray();

        void DataPersistence.IRepository<TEntity>.Delete(TEntity entity) => DeleteAsync(entity).Wait();

        int DataPersistence.IRepository<TEntity>.Delete(IEnumerable<TEntity> entities)
        {
            // The sequence is materialised once, so the returned count matches the entities handed
            // to the delete.
            var items = entities.ToArray();
            DeleteAsync(items).Wait();
            return items.Length;
        }
    }
}
