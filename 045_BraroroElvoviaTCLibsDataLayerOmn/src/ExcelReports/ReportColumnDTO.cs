/*
 * Holds one row of the ReportColumns query for a report, which is later mapped to the ReportColumn
 * data model.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportColumnDTO
    {
        [MapToParameterAttribute]
        public int ReportID { get; set; }

        [MapToParameterAttribute]
        public int ColumnID { get; set; }

        [MapToParameterAttribute]
        public string ColumnName { get; set; }

        [MapToParameterAttribute]
        public string ColumnKeyTranslate { get; set; }

        /// <summary>
        /// Typed as the ParameterTypes enum, whereas the request parameter DTOs keep
        /// ParameterTypeID as an int.
        /// </summary>
        [MapToParameterAttribute]
        public ParameterTypes ColumnTypeID { get; set; }
    }

}
