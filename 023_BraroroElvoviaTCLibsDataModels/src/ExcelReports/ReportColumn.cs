/*
 * One output column of a report, with its id, name, translation key and integer column type.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.ExcelReports
{
    public class ReportColumn
    {
        public int ReportID { get; set; }
        public int ColumnID { get; set; }
        public string ColumnName { get; set; }
        public string ColumnKeyTranslate { get; set; }
        public int ColumnTypeID { get; set; }
    }
}
