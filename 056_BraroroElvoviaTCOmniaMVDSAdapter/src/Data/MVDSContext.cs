using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data
{
  /// <summary>
  /// The MVDS database on SQLite, at the DefaultConnection connection string of appsettings.json
  /// beside the program.
  /// </summary>
  public class MVDSContext : DbContext
  {
    public DbSet<MarksmanMeasure> MarksmanMeasures { get; set; }

    public DbSet<MarksmanResult> DetectionUnitAndDetectorStatus { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
      var configuration = new ConfigurationBuilder()
        .SetBasePath(System.AppDomain.CurrentDomain.BaseDirectory)
        .AddJsonFile("appsettings.json")
        .Build();

      optionsBuilder.UseSqlite(configuration.GetConnectionString("DefaultConnection"));
    }
  }
}
