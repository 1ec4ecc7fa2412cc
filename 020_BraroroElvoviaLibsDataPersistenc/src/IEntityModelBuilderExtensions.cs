/*
 * Overloads that accept a fixed cleaner expression and wrap it in a factory that always returns
 * that same expression, with or without timer options.
 */
using System;
using System.Linq.Expressions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  public static class IEntityModelBuilderExtensions
  {
    public static IEntityModelBuilder<TEntity> AddCleaner<TEntity>(this IEntityModelBuilder<TEntity> builder, Expression<Func<TEntity, bool>> expresion)
    {
      // Null options let the repository's configured CleanTimer drive this cleaner.
      return builder.AddCleaner(() => expresion , null);
    }

    public static IEntityModelBuilder<TEntity> AddCleaner<TEntity>(this IEntityModelBuilder<TEntity> builder, Expression<Func<TEntity, bool>> expresion, TimerOptions options)
    {
      return builder.AddCleaner(() => expresion, options);
    }
  }
}
