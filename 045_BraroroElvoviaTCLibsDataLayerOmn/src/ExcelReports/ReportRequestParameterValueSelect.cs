/*
 * Text query on the Omnia database that lists the parameter values of one request, joining each
 * value to its parameter definition to add the key and type.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportRequestParameterValueSelect : QueryBase<ReportRequestParameterValueDTO>
    {
        public int ReportRequestID { get; set; }

        public ReportRequestParameterValueSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }
        protected override string GetExecuteQuery()
        {
            // ReportRequestID must be set before execution, because the parameter value is read
            // from it here.
            this.link.AddParameter("@ReportRequestID", ReportRequestID, SqlDbType.Int);

            // The inner join drops any value whose ReportParameterID has no matching row in
            // ReportParameters.
            var querystring = @"
                SELECT 
	                PV.ReportRequestID,
	                PV.ReportParameterID,
	                PV.ParameterValue,
	                P.ParameterKey,
	                P.ParameterTypeID
                FROM D_ReportRequestParameterValues PV
                INNER JOIN
                ReportParameters P ON PV.ReportParameterID = P.ReportParameterID
                WHERE ReportRequestID = @ReportRequestID
            ";
            return querystring;
        }

    }
}
