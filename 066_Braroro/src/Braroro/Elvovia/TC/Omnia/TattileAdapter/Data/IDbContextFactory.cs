using Microsoft.EntityFrameworkCore;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    /// <summary>
    /// Specifies functionality of database context factory.
    /// </summary>
    /// <typeparam name="TContext">The database context type.</typeparam>
    public interface IDbContextFactory<out TContext> where TContext : DbContext
    {
        /// <summary>
        /// Creates instance of database context.
        /// </summary>
        /// <returns>Instance of database context.</returns>
        /// <remarks>Allows lazy creation of database context instances.</remarks>
        TContext GetDbContext();
    }
}
