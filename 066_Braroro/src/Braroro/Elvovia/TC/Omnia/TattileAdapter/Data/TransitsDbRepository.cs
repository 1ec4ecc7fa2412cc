using Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    /// <summary>
    /// Database repository for Transits.
    /// </summary>
    public class TransitsDbRepository : Repository<Transit>, ITransitsDbRepository
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="contextFactory">The db context used for operations on database.</param>
        public TransitsDbRepository(IDbContextFactory<TattileContext> contextFactory) : base(contextFactory)
        {
        }
    }
}
