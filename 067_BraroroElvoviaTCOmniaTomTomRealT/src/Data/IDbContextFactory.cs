/*
 * Abstracts how a DbContext of the given type is obtained by callers.
 */
using Microsoft.EntityFrameworkCore;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data
{
    public interface IDbContextFactory<out TContext> where TContext : DbContext
    {
        TContext GetDbContext();
    }
}
