/*
 * Calls [dbo].[ArcProfileSelect] on the Mistic database with the data source tag "CLASS", and maps
 * the rows to ArcProfileMisticDto. Id, DayType and AssetProfilationPeriodSeconds are read only
 * when GetExecuteQuery builds the parameters, so callers must assign them before executing.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using System.Collections;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager {
    public class ArcProfileSelectClass : QueryBase<ArcProfileMisticDto>, IProfileSelect
    {
        public ArcProfileSelectClass(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public string DayType { get; set; }
        public long? Id { get; set; }
        public int AssetProfilationPeriodSeconds { get; set; }
        protected override string GetExecuteQuery()
        {
            // Whole minutes only: 150 seconds becomes 2, and 45 seconds becomes 0.
            int profDurationMinutes = AssetProfilationPeriodSeconds / 60;
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@id", Id, SqlDbType.Int);
            link.AddParameter("@dayType", DayType, SqlDbType.VarChar, 30);
            link.AddParameter("@dataSourceType", "CLASS", SqlDbType.VarChar, 30);
            link.AddParameter("@profilationPeriodMinutes", profDurationMinutes, SqlDbType.Int);            
            return "[dbo].[ArcProfileSelect]";
        }
        /// <summary>
        /// Exposes the typed base Execute through the non-generic interface method, so
        /// IProfileSelect callers receive the same rows.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return Execute();
        }
    }
}
