/*
 * Configures MassiveCommandBase to upsert MassiveUpsertProfileMisticDto items into the Mistic
 * database. All execution behaviour comes from the base class. This class supplies the injected
 * services, the fixed procedure name, the table type name and the parameter name "@Values".
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    /// <summary>
    /// Upsert in "dbo.ArcProfileMassiveUpsertAsn15".
    /// </summary>
    public class ArcProfileMassiveUpsertAsn15 : MassiveCommandBase<MassiveUpsertProfileMisticDto>, IProfileUpsertMassive
    {
        public ArcProfileMassiveUpsertAsn15(
            ISqlServerLink link,
            IMapperResolver mapper,
            ITimerFactory timerFactory,
            IMassiveCommandOptions options
            )
            : base(
                  link,
                  mapper,
                  timerFactory,
                  options,
                  "dbo.ArcProfileMassiveUpsertAsn15",
                  "dbo.MassiveUpsertProfileMisticTableType",
                  "@Values")
        {
            // This is set on the injected link after the base constructor has run, so the Mistic
            // database is selected before any command is built.
            link.Database = "Mistic";
        }
    }
}
