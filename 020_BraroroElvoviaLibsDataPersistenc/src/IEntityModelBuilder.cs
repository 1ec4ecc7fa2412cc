/*
 * Fluent configuration for one entity type, where each method returns the builder so that calls
 * can be chained. Keys and properties are picked by lambda expressions, and a cleaner pairs a
 * predicate factory with timer settings.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

using System;
using System.Linq.Expressions;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   
   public interface IEntityModelBuilder<TEntity> {
      public IEntityModelBuilder<TEntity> AddKeys(params Expression<Func<TEntity, object>>[] keyExpressions);

      public IEntityModelBuilder<TEntity> AddProperties(params Expression<Func<TEntity, object>>[] propertyExpressions);

      public IEntityModelBuilder<TEntity> AddCleaner(Func<Expression<Func<TEntity, bool>>> expresion, TimerOptions options);
   }
   
}
