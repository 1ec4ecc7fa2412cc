/*
 * Builds an ad hoc command from a report request. Each parameter value arrives as text and is
 * converted, by its declared type, into a typed SQL parameter. The report's command text is then
 * returned and run either as text or as a stored procedure. report must be set before
 * GetExecuteQuery runs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ExcelReports {
    /// <summary>
    /// SQL query export select.
    /// </summary>
    public class SqlQueryExportSelect : QuerySqlQueryExport {
        public ReportRequests report { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="link">SQL link.</param>
        /// <param name="mapper">Mapper.</param>
        public SqlQueryExportSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) {
            link.Database = "Mistic";
            link.CommandType = CommandType.Text;
        }
        
        /// <inheritdoc/>
        protected override string GetExecuteQuery()
        {
            // Each parameter is added under "@" plus its key; a null report or ParameterValues
            // throws here.
            foreach (ReportRequestParameterValue param in report.ParameterValues)
            {
                // Get parameter info depending on parameter type
                object paramVal = "";
                // These defaults stand when the type matches no case or parsing fails: an empty
                // string sent as NVarChar with no length.
                SqlDbType sqltype = SqlDbType.NVarChar;
                int? paramLength;

                GetParameter(param, ref paramVal, ref sqltype, out paramLength);

                link.AddParameter("@" + param.ParameterKey, paramVal, sqltype, paramLength);

            }

      

            // The report decides how the returned text is run: as a procedure name or as a SQL
            // batch.
            if (report.IsStoredProcedure)
            {
                link.CommandType = CommandType.StoredProcedure;
            }
            else
            {
                link.CommandType = CommandType.Text;
            }

            return report.SqlCommand;
        }
        private void GetParameter(ReportRequestParameterValue param, ref object paramVal, ref SqlDbType sqltype, out int? paramLength)
        {
            ParameterTypes paramType = (ParameterTypes)param.ParameterTypeID;
            paramLength = null;
            switch (paramType)
            {
                case ParameterTypes.String:
                    {
                        paramVal = param.ParameterValue;
                        sqltype = SqlDbType.NVarChar;
                        // The length is at least 8000: a 50-character value gets 8000, and a
                        // 9000-character value gets 9000.
                        paramLength = param.ParameterValue.Length > 8000 ? param.ParameterValue.Length : 8000;
                        break;
                    }
                case ParameterTypes.Int:
                    {
                        // Parse failures are swallowed, so "abc" for an Int parameter is sent as
                        // an empty NVarChar string; Bool, DateTime and Float behave the same way.
                        try
                        {
                            paramVal = int.Parse(param.ParameterValue);
                            sqltype = SqlDbType.Int;
                        } catch { }
                        break;
                    }
                case ParameterTypes.Bool:
                    {
                        try
                        {
                            paramVal = bool.Parse(param.ParameterValue);
                            sqltype = SqlDbType.Bit;
                        } catch { }
                        break;
                    }
                case ParameterTypes.DateTime:
                    {
                        try
                        {
                            // DateTime.Parse and float.Parse use the current culture, so the text
                            // must match the process's culture format.
                            paramVal = DateTime.Parse(param.ParameterValue);
                            sqltype = SqlDbType.DateTime;
                        } catch { }
                        break;
                    }
                case ParameterTypes.Float:
                    {
                        try
                        {
                            paramVal = float.Parse(param.ParameterValue);
                            sqltype = SqlDbType.Float;
                        } catch { }
                        break;
                    }
            }
        }
    }
}
