/*
 * A SQLite EF Core context whose connection string and model setup come from settable properties.
 * OnModelCreating runs each Builders delegate in array order on the same ModelBuilder, then calls
 * the base step. EF Core by default caches the model per context type.
 */
using System;

using Microsoft.EntityFrameworkCore;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite.Context
{
   internal class DbContext0: DbContext, IDbContext {
      public Action<ModelBuilder>[] Builders { get; set; }
      
      public string ConnectionString { get; set; }

      protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) {
         optionsBuilder.UseSqlite(ConnectionString);
      }

      protected override void OnModelCreating(ModelBuilder modelBuilder) {
         // Builders must be set before the model is first built, because a foreach over a null
         // array throws.
         foreach(var builder in Builders) {
            builder(modelBuilder);
         }

         base.OnModelCreating(modelBuilder);
      }
   }
}
