/*
 * Reads the ASN profile of one branch path for a day type by calling the stored procedure
 * [dbo].[PathProfileSelect] with the data source tag ASN. It is registered for Branch and Asn,
 * resolved through GetProfileSelects and run via IProfileSelect.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class PathProfileSelectAsn : QueryBase<PathProfileMisticDto>, IProfileSelect
    {
        public PathProfileSelectAsn(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        /// <summary>
        /// GetExecuteQuery reads DayType, Id and AssetProfilationPeriodSeconds to fill the
        /// procedure parameters.
        /// </summary>
        public string DayType { get; set; }

        public long? Id { get; set; }

        public int AssetProfilationPeriodSeconds { get; set; }

        protected override string GetExecuteQuery()
        {
            // The procedure takes whole minutes, computed by integer division: 900 seconds gives
            // 15, 90 gives 1, and anything under 60 gives 0.
            var minutesInterval = this.AssetProfilationPeriodSeconds / 60;

            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@id", this.Id, SqlDbType.Int);
            this.link.AddParameter("@dayType", this.DayType, SqlDbType.VarChar, 30);
            this.link.AddParameter("@dataSourceType", "ASN", SqlDbType.VarChar, 30);
            this.link.AddParameter("@profilationPeriodMinutes", minutesInterval, SqlDbType.Int);

            return "[dbo].[PathProfileSelect]";
        }

        /// <summary>
        /// Explicit interface member that exposes the base query result as a non-generic sequence
        /// of PathProfileMisticDto rows.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return base.Execute();
        }
    }
}
