/*
 * Implements the repository contract on short-lived EF Core contexts. Each operation gets a new
 * context from the factory, does its work, saves and disposes it, so the entities it returns are
 * not tracked by any live context. Synchronous methods serialise on a per-repository lock, while
 * the async ones take no lock. Extract reads and removes matching rows in one context, and the
 * factory's cleaner timers call it.
 */
using Microsoft.EntityFrameworkCore;
using Braroro.Elvovia.Libs.DataPersistence.SQLite.Context;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  internal class Repository<TEntity> : IRepository<TEntity> where TEntity : class
  {
    protected readonly IDbContextFactory contextFactory;
    protected readonly object lockObj = new object();

    public Repository(IDbContextFactory contextFactory)
    {
      this.contextFactory = contextFactory ?? throw new ArgumentNullException(nameof(contextFactory));
    }

    public virtual void Add(TEntity entity)
    {
      // A single add goes through the range path, so it shares that path's lock and single save.
      AddRange(new[] { entity });
    }

    public virtual async Task AddAsync(TEntity entity)
    {
      await AddRangeAsync(new[] { entity } );
    }

    public virtual void AddRange(IEnumerable<TEntity> entities)
    {
      // Null or empty input returns without opening a context.
      if (entities == null || !entities.Any())
      {
        return;
      }

      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        cnn.AddRange(entities.ToArray());
        cnn.SaveChanges();
      }
    }

    public virtual async Task AddRangeAsync(IEnumerable<TEntity> entities)
    {
      // Uses the same empty guard as AddRange, but holds no lock across the awaits.
      if (entities != null && entities.Any())
      {
        using var cnn = contextFactory.GetContext();
        await cnn.AddRangeAsync(entities.ToArray());
        await cnn.SaveChangesAsync();
      }
    }

    public virtual void Update(TEntity entity)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        // Update attaches the detached entity and marks all its properties as modified, so the
        // whole row is written.
        cnn.Update(entity);
        cnn.SaveChanges();
      }
    }

    public virtual async Task UpdateAsync(TEntity entity)
    {
      await using var cnn = contextFactory.GetContext();
      cnn.Update(entity);
      await cnn.SaveChangesAsync();
    }

    public virtual async Task UpdateAsync(IEnumerable<TEntity> entities)
    {
      await using var cnn = contextFactory.GetContext();
      foreach (var entity in entities)
      {
        cnn.Update(entity);
      }
      await cnn.SaveChangesAsync();
    }

    public virtual  TEntity[] GetAll()
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        // Returns an empty array, not null, when the set is null.
        return cnn.Set<TEntity>()?.ToArray() ?? Array.Empty<TEntity>();
      }
    }

    public virtual  TEntity[] GetAll(Expression<Func<TEntity, bool>> expresion)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        return cnn.Set<TEntity>().Where(expresion).ToArray();
      }
    }

    public virtual TEntity Get(object[] keyValues)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        // Find takes the key values in key order and returns null when no row matches.
        return cnn.Find<TEntity>(keyValues);
      }
    }
    public virtual TEntity Get(Expression<Func<TEntity, bool>> expresion)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        // First throws when nothing matches, unlike the key-based Get, which returns null.
        return cnn.Set<TEntity>().First(expresion);
      }
    }

    /// <summary>
    /// The lookup and the insert share one context under the lock, so two synchronous callers on
    /// this repository cannot both insert the same key. The factory is called only on a miss.
    /// </summary>
    public virtual TEntity GetOrAdd(object[] keyvalues, Func<TEntity> entityFactory)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();

        var res = cnn.Find<TEntity>(keyvalues);
        if (res == null)
        {
          res = entityFactory();
          cnn.Add(res);
          cnn.SaveChanges();
        }
        return res;
      }
    }

    public virtual void Delete(TEntity entity)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        cnn.Remove(entity);
        cnn.SaveChanges();
      }
    }

    public virtual TEntity[] Delete(Expression<Func<TEntity, bool>> expresion)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();

        var toDelete = cnn.Set<TEntity>().Where(expresion).ToArray();
        // When nothing matches, no save is made and a shared empty array is returned.
        if (!toDelete.Any())
        {
          return Array.Empty<TEntity>();
        }
        else
        {
          cnn.RemoveRange(toDelete);
          cnn.SaveChanges();
          return toDelete;
        }
      }
    }

    public virtual int Delete(IEnumerable<TEntity> entities)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        cnn.RemoveRange(entities.ToArray());
        cnn.SaveChanges();

        // The count comes from enumerating the input a second time, not from the rows the save
        // affected.
        return entities.Count();
      }
    }

    public virtual async Task DeleteAsync(TEntity entity)
    {
      await using var cnn = contextFactory.GetContext();
      cnn.Remove(entity);
      await cnn.SaveChangesAsync();
    }

    public virtual async Task DeleteAsync(IEnumerable<TEntity> entities)
    {
      await using var cnn = contextFactory.GetContext();
      cnn.RemoveRange(entities.ToArray());
      await cnn.SaveChangesAsync();
    }

    /// <summary>
    /// Drains the whole table. Every row is loaded, removed in the same context and returned.
    /// </summary>
    public virtual TEntity[] Extract()
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        var res = cnn.Set<TEntity>().ToArray();
        if (res != null && res.Any())
        {
          cnn.RemoveRange(res);
          cnn.SaveChanges();
          return res;
        }
        else
        {
          return res;
        }
      }
    }

    /// <summary>
    /// For example, a filter matching three rows returns those three and deletes them in one save.
    /// No match returns an empty array without saving.
    /// </summary>
    public virtual TEntity[] Extract(Expression<Func<TEntity, bool>> expresion)
    {
      lock (lockObj)
      {
        using var cnn = contextFactory.GetContext();
        var res = cnn.Set<TEntity>().Where(expresion).ToArray();
        if (res != null && res.Any())
        {
          cnn.RemoveRange(res);
          cnn.SaveChanges();
          return res;
        }
        else
        {
          return res;
        }
      }
    }
  }
}
