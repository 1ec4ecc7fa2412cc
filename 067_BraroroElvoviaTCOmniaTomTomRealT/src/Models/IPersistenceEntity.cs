namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models
{
    /// <summary>
    /// Marks an entity kept in the local SQLite store through a repository.
    /// </summary>
    public interface IPersistenceEntity
    {
    }
}
