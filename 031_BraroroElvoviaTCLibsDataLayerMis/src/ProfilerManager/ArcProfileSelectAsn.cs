/*
 * Calls [dbo].[ArcProfileSelect] on the Mistic database with the data source tag fixed to "ASN",
 * and returns rows as ArcProfileMisticDto. Callers set Id, DayType and
 * AssetProfilationPeriodSeconds first, because GetExecuteQuery copies them into parameters when
 * the base class asks for the command text.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class ArcProfileSelectAsn : QueryBase<ArcProfileMisticDto>, IProfileSelect
    {
        public ArcProfileSelectAsn(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public string DayType { get; set; }
        public long? Id { get; set; }
        public int AssetProfilationPeriodSeconds { get; set; }
        protected override string GetExecuteQuery()
        {
            // The division truncates, so 3600 seconds sends 60 and 119 seconds sends 1.
            int profDurationMinutes = AssetProfilationPeriodSeconds / 60;
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@id", Id, SqlDbType.Int);
            link.AddParameter("@dayType", DayType, SqlDbType.VarChar, 30);
            link.AddParameter("@dataSourceType", "ASN", SqlDbType.VarChar, 30);
            link.AddParameter("@profilationPeriodMinutes", profDurationMinutes, SqlDbType.Int);            
            return "[dbo].[ArcProfileSelect]";
        }
        /// <summary>
        /// Returns the base class's typed Execute result as a non-generic IEnumerable, so callers
        /// that hold only IProfileSelect still get the mapped rows.
        /// </summary>
        IEnumerable IProfileSelect.Execute()
        {
            return Execute();
        }
    }
}
