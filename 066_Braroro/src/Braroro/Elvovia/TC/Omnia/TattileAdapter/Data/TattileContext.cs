/*
 * Entity Framework Core context that maps Transit rows into a SQLite database. Each time a context
 * is configured it builds configuration from appsettings.json in the application base directory
 * and takes the DefaultConnection connection string, so that file has to be present next to the
 * executable.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    public class TattileContext : DbContext
    {
        public DbSet<Transit> Transits { get; set; }

        // Configure using a sqlite database
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            var configuration = new ConfigurationBuilder()
            .SetBasePath(System.AppDomain.CurrentDomain.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

            _ = optionsBuilder.UseSqlite(configuration.GetConnectionString("DefaultConnection"));
        }

        // Manage relationsships and constraints
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The table is named after the Transits property through nameof, so renaming that
            // property also renames the table.
            _ = modelBuilder.Entity<Transit>().ToTable(nameof(Transits));
            _ = modelBuilder.Entity<Transit>(entity =>
            {
                // Id is the primary key; the other listed properties are mapped as ordinary
                // columns using EF Core conventions.
                _ = entity.HasKey(e => e.Id);
                _ = entity.Property(e => e.TimeStamp);
                _ = entity.Property(e => e.LaneId);
                _ = entity.Property(e => e.DetectionUnitId);
                _ = entity.Property(e => e.MeasurementTime);
            });
            base.OnModelCreating(modelBuilder);
        }
    }
}
