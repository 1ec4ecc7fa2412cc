/*
 * One report request: its request, start and end times, status and row progress counters, the
 * requesting user and its download, the output columns, and the SQL command or stored procedure it
 * names with a target database, plus its parameter values.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.ExcelReports
{
    public class ReportRequests
    {
        public int ReportRequestID { get; set; }
        public DateTime RequestTime { get; set; }
        public int ReportID { get; set; }
        public int ReportRequestStatusID { get; set; }
        /// <summary>
        /// Start and end times are nullable, so either can hold no value.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int TotRows { get; set; }
        public int CurrentRow { get; set; }
        public int UserID { get; set; }
        public int DownloadID { get; set; }
        public string OutputColumns { get; set; }
        public string OutputColumnsTranslated { get; set; }
        public string ReportDescripcion { get; set; }
        public string ReportCode { get; set; }
        public bool IsAutomatic { get; set; }
        public string SqlCommand { get; set; }
        public bool IsStoredProcedure { get; set; }
        public string SqlCmdDatabase { get; set; }
        public string NoDataImage { get; set; }
        /// <summary>
        /// ParameterValues has no initialiser, so it stays null unless it is assigned.
        /// </summary>
        public IEnumerable<ReportRequestParameterValue> ParameterValues { get; set; }
    }
}
