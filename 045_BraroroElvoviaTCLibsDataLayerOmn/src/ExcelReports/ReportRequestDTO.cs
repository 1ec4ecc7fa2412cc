/*
 * Groups the DTOs for report definitions, report parameters, report requests and request parameter
 * values. ReportRequestDTO flattens a request row together with its report's definition, matching
 * the joined columns of ReportRequestSelect. ReportRequestParameterValueDTO likewise carries the
 * parameter key and type joined from the parameter table.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    /// <summary>
    /// Report definition: the SQL text or stored procedure flag, the database to run it in, and its
    /// columns.
    /// </summary>
    public class ReportDTO
    {
        [MapToParameterAttribute]
        public int ReportID { get; set; }

        [MapToParameterAttribute]
        public string Description { get; set; }

        [MapToParameterAttribute]
        public string ReportCode { get; set; }

        [MapToParameterAttribute]
        public bool IsAutomatic { get; set; }

        [MapToParameterAttribute]
        public string SqlCommand { get; set; }

        [MapToParameterAttribute]
        public bool IsStoredProcedure { get; set; }

        [MapToParameterAttribute]
        public string SqlCmdDatabase { get; set; }

        /// <summary>
        /// The only member here without MapToParameterAttribute, because it holds nested column
        /// DTOs rather than a single value.
        /// </summary>
        public List<ReportColumnDTO> ReportColumns { get; set; }

    }

    public class ReportParameterDTO
    {
        [MapToParameterAttribute]
        public int ReportParameterID { get; set; }

        [MapToParameterAttribute]
        public int ReportID { get; set; }

        [MapToParameterAttribute]
        public string ParameterKey { get; set; }

        [MapToParameterAttribute]
        public int ParameterTypeID { get; set; }

    }


    /// <summary>
    /// One request as read by ReportRequestSelect and written back, in part, by
    /// ReportRequestUpdate.
    /// </summary>
    public class ReportRequestDTO
    {
        [MapToParameterAttribute]
        public int ReportRequestID { get; set; }

        [MapToParameterAttribute]
        public DateTime RequestTime { get; set; }

        [MapToParameterAttribute]
        public int ReportID { get; set; }

        [MapToParameterAttribute]
        public int ReportRequestStatusID { get; set; }

        /// <summary>
        /// Nullable, so a request that has not started or ended can carry no time.
        /// </summary>
        [MapToParameterAttribute]
        public DateTime? StartTime { get; set; }

        [MapToParameterAttribute]
        public DateTime? EndTime { get; set; }

        [MapToParameterAttribute]
        public int TotRows { get; set; }

        [MapToParameterAttribute]
        public int CurrentRow { get; set; }

        [MapToParameterAttribute]
        public int UserID { get; set; }

        [MapToParameterAttribute]
        public int DownloadID { get; set; }

        [MapToParameterAttribute]
        public string OutputColumns { get; set; }

        [MapToParameterAttribute]
        public string OutputColumnsTranslated { get; set; }

        /// <summary>
        /// Spelled to match the ReportDescripcion alias that ReportRequestSelect gives to
        /// Reports.Description. Renaming either side stops the value from being mapped.
        /// </summary>
        [MapToParameterAttribute]
        public string ReportDescripcion { get; set; }

        [MapToParameterAttribute]
        public string ReportCode { get; set; }

        [MapToParameterAttribute]
        public bool IsAutomatic { get; set; }

        [MapToParameterAttribute]
        public string SqlCommand { get; set; }

        [MapToParameterAttribute]
        public bool IsStoredProcedure { get; set; }

        [MapToParameterAttribute]
        public string SqlCmdDatabase { get; set; }

        [MapToParameterAttribute]
        public string NoDataImage { get; set; }
    }

    /// <summary>
    /// One parameter value stored for a request, joined with the key and type of the parameter it
    /// belongs to.
    /// </summary>
    public class ReportRequestParameterValueDTO
    {
        [MapToParameterAttribute]
        public int ReportRequestID { get; set; }

        [MapToParameterAttribute]
        public int ReportParameterID { get; set; }

        [MapToParameterAttribute]
        public string ParameterValue { get; set; }

        [MapToParameterAttribute]
        public string ParameterKey { get; set; }

        [MapToParameterAttribute]
        public int ParameterTypeID { get; set; }
    }

}
