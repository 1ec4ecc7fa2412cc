/*
 * Writes the changeable state of a report request back to D_ReportRequests in the Omnia database.
 * It uses the DTO that ReportRequestProvider maps from the data model.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportRequestUpdate : CommandBase<ReportRequestDTO>, IUpdateCommand<ReportRequestDTO>
    {
        public ReportRequestUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.Text;
        }

        /// <summary>
        /// Each call adds parameters from the given DTO and then returns the SQL text. The row is
        /// chosen by ReportRequestID, so an ID that matches no row changes nothing.
        /// </summary>
        protected override string GetExecuteQuery(ReportRequestDTO dto)
        {
            this.link.AddParameter("@ReportRequestID", dto.ReportRequestID, SqlDbType.Int);
            this.link.AddParameter("@RequestTime", dto.RequestTime, SqlDbType.DateTime);
            this.link.AddParameter("@ReportRequestStatusID", dto.ReportRequestStatusID, SqlDbType.Int);
            this.link.AddParameter("@StartTime", dto.StartTime, SqlDbType.DateTime);
            this.link.AddParameter("@EndTime", dto.EndTime, SqlDbType.DateTime);
            this.link.AddParameter("@TotRows", dto.TotRows, SqlDbType.VarChar);
            this.link.AddParameter("@CurrentRow", dto.CurrentRow, SqlDbType.Int);

            // Only the request time, status, start and end times, row total and current row are
            // set. The report, user, download and output column fields stay as stored.
            const string query = @"
                UPDATE D_ReportRequests
                   SET [RequestTime] = @RequestTime
                      ,[ReportRequestStatusID] = @ReportRequestStatusID
                      ,[StartTime] = @StartTime
                      ,[EndTime] = @EndTime
                      ,[TotRows] = @TotRows
                      ,[CurrentRow] = @CurrentRow
                 WHERE ReportRequestID = @ReportRequestID
            ";
            return query;
        }
    }
}
