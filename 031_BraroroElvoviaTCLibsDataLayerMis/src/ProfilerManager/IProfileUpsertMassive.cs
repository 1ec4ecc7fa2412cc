using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    /// <summary>
    /// Bulk upsert of profiles, registered as "AssetType|DataSourceType|minutes|name".
    /// </summary>
    public interface IProfileUpsertMassive : IMassiveCommand
    {
    }
}
