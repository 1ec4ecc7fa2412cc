using Braroro.Elvovia.TC.Libs.DataAccess;
using DataAccess = Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using System;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    /// <summary>
    /// Returns all lane-management sequences as JSON; takes no input.
    /// </summary>
    public class LaneManagementSequenceSelect : QueryBase, ILaneManagementSequenceSelect
    {

        /// <summary>
        /// Initializes a new instance of the LaneManagementSequenceSelect class
        /// </summary>
        public LaneManagementSequenceSelect(DataAccess.SqlServerClient.ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Generate the arguments to be executed as query
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Size -1 gives nvarchar(max) for the JSON output.
            link.AddParameter("@json", DBNull.Value, ParameterDirection.Output, SqlDbType.NVarChar, -1);
            return "[dbo].[LM_GetSequences]";
        }
    }
}
