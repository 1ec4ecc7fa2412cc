using Microsoft.EntityFrameworkCore;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data
{
  /// <summary>
  /// Gives a new database context on each call; the caller disposes it.
  /// </summary>
  public interface IDbContextFactory<out TContext> where TContext : DbContext
  {
    TContext GetDbContext();
  }
}
