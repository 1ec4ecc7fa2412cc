/*
 * Collects the EF Core model setup for one entity type and the cleaners for its repository. Model
 * calls are not applied here. Each is wrapped as an action and handed to the context factory,
 * which passes them to every new context. Cleaners are only stored, and the factory reads them
 * when the repository is first resolved.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  internal class EntityModelBuilder<TEntity> : IEntityModelBuilder<TEntity> where TEntity : class
  {
    private readonly IDbContextFactory contextFactory;
    /// <summary>
    /// Each entry pairs a factory that yields the filter expression with timer options. Null
    /// options mean the repository's CleanTimer is used.
    /// </summary>
    internal readonly List<(Func<Expression<Func<TEntity, bool>>> , TimerOptions)> CleanActions = new List<(Func<Expression<Func<TEntity, bool>>> , TimerOptions)>();

    public EntityModelBuilder(IDbContextFactory contextFactory, string tableName)
    {
      this.contextFactory = contextFactory ?? throw new ArgumentNullException(nameof(contextFactory));
      // This is registered at construction, so every registered entity is mapped to a table. A
      // null table name maps to the entity type's name.
      this.contextFactory.AddModelBuilder(modelBuilder => modelBuilder.Entity<TEntity>().ToTable(tableName ?? typeof(TEntity).Name));
    }

    public IEntityModelBuilder<TEntity> AddCleaner(Func<Expression<Func<TEntity, bool>>> expresion, TimerOptions options)
    {
      // Storing a cleaner has no effect once the repository has been resolved, because the timers
      // are created only at that point.
      CleanActions.Add((expresion, options));
      return this;
    }


    public IEntityModelBuilder<TEntity> AddKeys(params Expression<Func<TEntity, object>>[] keyExpressions)
    {
      // The captured key expressions are applied each time a context builds its model from the
      // collected actions.
      contextFactory.AddModelBuilder(modelBuilder =>
      {
        modelBuilder.Entity<TEntity>(entity =>
        {
          foreach (var expresion in keyExpressions)
          {
            entity.HasKey(expresion);
          }
        });
      });
      return this;
    }

    public IEntityModelBuilder<TEntity> AddProperties(Expression<Func<TEntity, object>>[] propertyExpressions)
    {
      contextFactory.AddModelBuilder(modelBuilder =>
      {
        modelBuilder.Entity<TEntity>(entity =>
        {
          foreach (var expresion in propertyExpressions)
          {
            entity.Property(expresion);
          }
        });
      });
      return this;
    }
  }
}
