/*
 * Hands out a new MeasureDbContext on each call, first creating the SQLite database and schema if
 * they do not exist yet.
 */
namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data
{
    public class MeasureDbContextFactory : IDbContextFactory<MeasureDbContext>
    {
        public MeasureDbContext GetDbContext()
        {
            var result = new MeasureDbContext();
            result.Database.EnsureCreated();
            return result;
        }
    }
}
