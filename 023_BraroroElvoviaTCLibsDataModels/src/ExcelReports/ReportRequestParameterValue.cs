/*
 * One parameter value sent with a report request, held as a string along with its key and integer
 * type id.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.ExcelReports
{
    public class ReportRequestParameterValue
    {
        public int ReportRequestID { get; set; }
        public int ReportParameterID { get; set; }
        public string ParameterValue { get; set; }
        public string ParameterKey { get; set; }
        public int ParameterTypeID { get; set; }
    }
}
