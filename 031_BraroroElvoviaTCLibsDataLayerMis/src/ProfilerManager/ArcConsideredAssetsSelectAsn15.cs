/*
 * Runs the stored procedure [dbo].[ArcConsideredAssetsSelect] on the Mistic database and maps each
 * row to ConsideredAssetDto. GetExecuteQuery reads AssetProfilationPeriodSeconds and CurrentDay,
 * so callers must set both before the base class executes the query.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class ArcConsideredAssetsSelectAsn15 : QueryBase<ConsideredAssetDto>, IConsideredAssetsSelect
    {
        public ArcConsideredAssetsSelectAsn15(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int AssetProfilationPeriodSeconds { get; set; }
        public DateTime CurrentDay { get; set; }
        protected override string GetExecuteQuery()
        {
            // Integer division truncates the value. For example, 900 seconds gives 15, 90 gives 1,
            // and anything under 60 gives 0.
            int profDurationMinutes = AssetProfilationPeriodSeconds / 60;
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@dataSourceType", "ASN", SqlDbType.VarChar, 30);
            // ToLocalTime treats a value whose Kind is Unspecified as UTC, and leaves a Local
            // value as it is.
            link.AddParameter("@currentDay", CurrentDay.ToLocalTime());
            link.AddParameter("@profilationPeriodMinutes", profDurationMinutes, SqlDbType.Int);            
            return "[dbo].[ArcConsideredAssetsSelect]";
        }
    }
}
