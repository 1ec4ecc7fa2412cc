using Braroro.Elvovia.TC.Omnia.TattileAdapter.Abstractions.Data;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    /// <summary>
    /// Database repository for Transits.
    /// </summary>
    public interface ITransitsDbRepository : IRepository<Transit>
    {
    }
}
