/*
 * Reads the short-term predicted profile of one branch path for a day type through
 * [dbo].[PathProfileSelect], sending the tag PRE. It is registered for both ShortTermPredicted and
 * ShortTermPredicted2, so both sources send the same tag.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class PathProfileSelectPre : QueryBase<PathProfileMisticDto>, IProfileSelect
    {
        public PathProfileSelectPre(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        /// <summary>
        /// GetExecuteQuery reads DayType, Id and AssetProfilationPeriodSeconds; DayType goes out as
        /// varchar of length 30.
        /// </summary>
        public string DayType { get; set; }

        public long? Id { get; set; }

        public int AssetProfilationPeriodSeconds { get; set; }

        protected override string GetExecuteQuery()
        {
            // Whole minutes by integer division: 1800 seconds gives 30, and 1799 gives 29.
            var minutesInterval = this.AssetProfilationPeriodSeconds / 60;

            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@id", this.Id, SqlDbType.Int);
            this.link.AddParameter("@dayType", this.DayType, SqlDbType.VarChar, 30);
            this.link.AddParameter("@dataSourceType", "PRE", SqlDbType.VarChar, 30);
            this.link.AddParameter("@profilationPeriodMinutes", minutesInterval, SqlDbType.Int);

            return "[dbo].[PathProfileSelect]";
        }

        /// <summary>
        /// Explicit interface member returning the base query's PathProfileMisticDto rows as a
        /// plain IEnumerable.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return base.Execute();
        }
    }
}
