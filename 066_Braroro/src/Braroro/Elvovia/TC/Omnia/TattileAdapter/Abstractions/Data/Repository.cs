/*
 * Gives every entity repository the same create, delete and list operations, each run on a
 * short-lived database context. Each call waits on a semaphore, opens a fresh context from the
 * injected factory, applies its changes, saves once, disposes the context and releases the
 * semaphore in finally, so a failing save does not leave it held. Because the semaphore is a
 * static field of a generic class, all repository instances for the same entity type share it and
 * run one at a time, while each entity type gets its own semaphore.
 */
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Data;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data
{
    /// <summary>
    /// Base of the database repositories providing generic functionality for derived repositories.
    /// </summary>
    /// <typeparam name="TEntity">Database persistence entity.</typeparam>
    public abstract class Repository<TEntity> : IRepository<TEntity>
        where TEntity : class, IPersistenceEntity
    {
        /// <summary>
        /// The db context used by derived repositories
        /// </summary>
        protected readonly IDbContextFactory<TattileContext> contextFactory;

        /// <summary>
        /// The semaphore to be used by derived repositories.
        /// </summary>
        private static readonly SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="contextFactory">The db context used for operations on database.</param>
        public Repository(IDbContextFactory<TattileContext> contextFactory)
        {
            this.contextFactory = contextFactory;
        }

        /// <inheritdoc/>
        public async Task Create(TEntity entity)
        {
            // Waits with no timeout or cancellation token, so a call queues behind any operation
            // still running for the same entity type.
            await semaphoreSlim.WaitAsync();
            try
            {
                // A new context per call means no tracked entities carry over between calls, and
                // await using disposes it before finally releases the semaphore.
                await using var context = contextFactory.GetDbContext();
                await context.Set<TEntity>().AddAsync(entity);
                await context.SaveChangesAsync();
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <inheritdoc/>
        public async Task Create(IEnumerable<TEntity> entities)
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                await using var context = contextFactory.GetDbContext();
                // All entities go into one context and are written by a single SaveChangesAsync;
                // an empty sequence adds nothing, so the save has no changes to write.
                foreach (var entity in entities)
                    await context.Set<TEntity>().AddAsync(entity);
                await context.SaveChangesAsync();
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <inheritdoc/>
        public async Task Delete(TEntity entity)
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                await using var context = contextFactory.GetDbContext();
                context.Set<TEntity>().Remove(entity);
                await context.SaveChangesAsync();
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <inheritdoc/>
        public async Task Delete(IEnumerable<TEntity> entities)
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                await using var context = contextFactory.GetDbContext();
                foreach (var entity in entities)
                    context.Set<TEntity>().Remove(entity);
                await context.SaveChangesAsync();
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<TEntity>> GetAll()
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                using var context = contextFactory.GetDbContext();
                // The list is filled while the context is still open; returning the DbSet itself
                // would leave a query that runs only after the context has been disposed.
                return new List<TEntity>(context.Set<TEntity>());
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }
    }
}
