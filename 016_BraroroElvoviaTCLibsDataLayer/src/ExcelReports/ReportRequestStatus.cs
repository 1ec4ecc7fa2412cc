/*
 * Report request lifecycle states numbered from 1; 0 has no named value.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public enum ReportRequestStatus
    {
        Inserted = 1,

        Started = 2,

        Finished = 3,

        Aborted = 4
    }
}
