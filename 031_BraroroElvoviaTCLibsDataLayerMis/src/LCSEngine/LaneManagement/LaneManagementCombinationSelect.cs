/*
 * Query object that runs [dbo].[LM_GetCombinations] on the Mistic database for one corridor. It
 * returns a raw DataTable, and LaneManagementProvider.GetCombinations reads that table as JSON
 * text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementCombinationSelect : QueryBase, ILaneManagementCombinationsSelect
    {
        public int StreetId { get; set; }

        public LaneManagementCombinationSelect(ISqlServerLink link) : base(link)
        {
            link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // StreetId is bound to the procedure's @corridorId parameter as an int.
            link.AddParameter("@corridorId", StreetId, SqlDbType.Int);
            // Declares @json as an nvarchar output parameter; a size of -1 means nvarchar(max), so
            // long JSON text is not cut to a fixed length.
            link.AddParameter("@json", DBNull.Value, ParameterDirection.Output, SqlDbType.NVarChar, -1);
            return "[dbo].[LM_GetCombinations]";
        }
    }
}
