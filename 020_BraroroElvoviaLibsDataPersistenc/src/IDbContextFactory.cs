/*
 * Collects model configuration delegates and hands out contexts. RegisterRepository returns a
 * fluent builder for configuring one entity type.
 */
using Microsoft.EntityFrameworkCore;

using Braroro.Elvovia.Libs.DataPersistence.SQLite.Context;

using System;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   
   public interface IDbContextFactory {
      public IEntityModelBuilder<TEntity> RegisterRepository<TEntity>(string tableName = null, string optionsKey = null) where TEntity : class;

      internal void AddModelBuilder(Action<ModelBuilder> builder);

      /// <summary>
      /// RepositoryBuffer disposes each context it gets from here after a single save.
      /// </summary>
      internal IDbContext GetContext();
   }
}
