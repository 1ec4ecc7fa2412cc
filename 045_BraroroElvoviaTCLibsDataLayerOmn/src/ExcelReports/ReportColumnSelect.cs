/*
 * Parameterised text query against the Omnia database that returns every column row of one report,
 * filtered by the ReportID property.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportColumnSelect : QueryBase<ReportColumnDTO>
    {
        public int ReportID { get; set; }

        public ReportColumnSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The database and command type are fixed at construction, so every execution targets
            // Omnia with plain SQL text.
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }
        protected override string GetExecuteQuery()
        {
            // The parameter is taken from ReportID while the query is built, so ReportID must be
            // set before execution. If it is left unset, its value is 0.
            this.link.AddParameter("@ReportID", ReportID, SqlDbType.Int);

            var querystring = @"
                SELECT 
	                ReportID
                    ,ColumnID
                    ,ColumnName
                    ,ColumnKeyTranslate
                    ,ColumnTypeID
                FROM ReportColumns
                WHERE ReportID = @ReportID
            ";
            return querystring;
        }

    }
}
