/*
 * Massive upsert of observation profiles for branch paths at a 5-minute interval, as registered
 * under Branch, Observations and 5. It sends MassiveUpsertProfileMisticDto rows as the table
 * parameter @Values to dbo.PathProfileMassiveUpsertObs5.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class PathProfileMassiveUpsertObs5 : MassiveCommandBase<MassiveUpsertProfileMisticDto>, IProfileUpsertMassive
    {
        public PathProfileMassiveUpsertObs5(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.PathProfileMassiveUpsertObs5", "dbo.MassiveUpsertProfileMisticTableType", "@Values")
        {
            // Runs after the base constructor has already taken the same link, then points that
            // link at the Mistic database.
            link.Database = "Mistic";
        }
    }
}
