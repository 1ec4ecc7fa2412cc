/*
 * Unparameterised text query on the Omnia database that reads every report request with status 1,
 * joined with the definition of its report.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportRequestSelect : QueryBase<ReportRequestDTO>
    {

        public ReportRequestSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }
        protected override string GetExecuteQuery()
        {
            // The join places each report's SQL command, database and flags beside the request, so
            // one row holds everything the request needs. Requests whose status is not 1, or whose
            // report has Deleted set, are left out. Column aliases must keep matching the
            // ReportRequestDTO property names.
            var querystring = @"
                SELECT 
	                RR.ReportRequestID,
	                RR.RequestTime,
	                RR.ReportID,
	                RR.ReportRequestStatusID,
	                RR.StartTime,
	                RR.EndTime,
	                RR.TotRows,
	                RR.CurrentRow,
	                RR.UserID,
					RR.DownloadID,
					RR.OutputColumns,
					RR.OutputColumnsTranslated,
	                R.[Description] AS ReportDescripcion,
	                R.ReportCode,
	                R.IsAutomatic,
	                R.SqlCommand,
	                R.IsStoredProcedure,
	                R.SqlCmdDatabase,
					RR.NoDataImage
                FROM D_ReportRequests RR
                INNER JOIN
                Reports R
                ON RR.ReportID = R.ReportID
                WHERE RR.ReportRequestStatusID = 1
                AND   R.Deleted = 0
            ";
            return querystring;
        }

    }

}
