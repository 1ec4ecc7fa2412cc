/*
 * Entity Framework context that reads its SQLite connection string from appsettings.json beside
 * the executable. It maps TomTomMeasure to the TomTomMeasures table, keyed by Guid.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data
{
    public class MeasureDbContext : DbContext
    {
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The configuration is rebuilt each time a context configures itself. The JSON file is
            // not optional, so building fails if it is missing from the application base
            // directory.
            var builder = new ConfigurationBuilder().SetBasePath(AppDomain.CurrentDomain.BaseDirectory).AddJsonFile("appsettings.json");
            var configuration = builder.Build();
            optionsBuilder.UseSqlite(configuration.GetConnectionString("DefaultConnection"));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TomTomMeasure>().ToTable("TomTomMeasures");

            modelBuilder.Entity<TomTomMeasure>(e =>
            {

                // Guid is the sole primary key, so the repository's Find calls take a single Guid
                // key value.
                e.HasKey(e => e.Guid);
                e.Property(e => e.Strt);
                e.Property(e => e.Fsnd);
                e.Property(e => e.Speed);
                e.Property(e => e.Reliability);
                e.Property(e => e.MeasureTime);
                e.Property(e => e.IsSent);
                e.Property(e => e.StreetTomTom);
                e.Property(e => e.FromNodeTomTom);
            });
            base.OnModelCreating(modelBuilder);
        }
    }
}
