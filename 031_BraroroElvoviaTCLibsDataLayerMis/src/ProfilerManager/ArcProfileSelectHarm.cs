/*
 * Calls [dbo].[ArcProfileSelect] on the Mistic database with the data source tag "MEAS", and maps
 * each row to ArcProfileMisticDto. Id, DayType and AssetProfilationPeriodSeconds must be assigned
 * before the base class executes, because they are read only while the parameters are added.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using System.Collections;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class ArcProfileSelectHarm : QueryBase<ArcProfileMisticDto>, IProfileSelect
    {
        public ArcProfileSelectHarm(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public string DayType { get; set; }
        public long? Id { get; set; }
        public int AssetProfilationPeriodSeconds { get; set; }
        protected override string GetExecuteQuery()
        {
            // Seconds become whole minutes by truncation, so 300 gives 5 and 359 also gives 5.
            int profDurationMinutes = AssetProfilationPeriodSeconds / 60;
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@id", Id, SqlDbType.Int);
            link.AddParameter("@dayType", DayType, SqlDbType.VarChar, 30);
            link.AddParameter("@dataSourceType", "MEAS", SqlDbType.VarChar, 30);
            link.AddParameter("@profilationPeriodMinutes", profDurationMinutes, SqlDbType.Int);            
            return "[dbo].[ArcProfileSelect]";
        }
        /// <summary>
        /// Bridges the typed base Execute to the non-generic IProfileSelect.Execute without
        /// changing the rows.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return Execute();
        }
    }
}
