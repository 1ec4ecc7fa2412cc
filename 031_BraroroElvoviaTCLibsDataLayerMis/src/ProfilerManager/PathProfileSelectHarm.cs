/*
 * Reads the measurement profile of one branch path for a day type through
 * [dbo].[PathProfileSelect], sending the tag MEAS. It is registered for Branch and Measurements
 * and reached through GetProfileSelects and IProfileSelect.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class PathProfileSelectHarm : QueryBase<PathProfileMisticDto>, IProfileSelect
    {
        public PathProfileSelectHarm(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        public string DayType { get; set; }

        public long? Id { get; set; }

        public int AssetProfilationPeriodSeconds { get; set; }

        protected override string GetExecuteQuery()
        {
            // Whole minutes by integer division: 600 seconds gives 10, and 630 also gives 10.
            var minutesInterval = this.AssetProfilationPeriodSeconds / 60;

            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@id", this.Id, SqlDbType.Int);
            this.link.AddParameter("@dayType", this.DayType, SqlDbType.VarChar, 30);
            this.link.AddParameter("@dataSourceType", "MEAS", SqlDbType.VarChar, 30);
            this.link.AddParameter("@profilationPeriodMinutes", minutesInterval, SqlDbType.Int);

            return "[dbo].[PathProfileSelect]";
        }

        /// <summary>
        /// Exposes the base Execute result through IProfileSelect as a non-generic sequence of
        /// PathProfileMisticDto rows.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return base.Execute();
        }
    }
}
