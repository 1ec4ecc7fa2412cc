/*
 * Inserts entities of any class type mapped in MVDSContext, using a new context for each call.
 */
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data
{
  public class Repository<TEntity> : IRepository<TEntity> where TEntity : class
  {
    private readonly IDbContextFactory<MVDSContext> contextFactory;

    public Repository(IDbContextFactory<MVDSContext> contextFactory)
    {
      this.contextFactory = contextFactory;
    }

    public void InsertRange(IEnumerable<TEntity> entities)
    {
      using var context = contextFactory.GetDbContext();
      // All entities go into a single SaveChanges, which EF Core runs in one transaction; an empty
      // sequence saves nothing.
      context.Set<TEntity>().AddRange(entities);
      context.SaveChanges();
    }
  }
}
