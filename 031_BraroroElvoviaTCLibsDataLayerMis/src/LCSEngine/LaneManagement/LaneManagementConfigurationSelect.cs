/*
 * Query object that runs [dbo].[LM_GetConfigurations] on the Mistic database for one corridor. It
 * returns a raw DataTable, and LaneManagementProvider.GetConfiguration reads that table as JSON
 * text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementConfigurationSelect : QueryBase, ILaneManagementConfigurationSelect
    {
        public int StreetId { get; set; }

        public LaneManagementConfigurationSelect(ISqlServerLink link) : base(link)
        {
            link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // StreetId is bound to the procedure's @corridorId parameter as an int.
            link.AddParameter("@corridorId", StreetId, SqlDbType.Int);
            // Size -1 declares @json as an nvarchar(max) output parameter, so the whole
            // configuration JSON fits.
            link.AddParameter("@json", DBNull.Value, ParameterDirection.Output, SqlDbType.NVarChar, -1);
            return "[dbo].[LM_GetConfigurations]";
        }
    }
}
