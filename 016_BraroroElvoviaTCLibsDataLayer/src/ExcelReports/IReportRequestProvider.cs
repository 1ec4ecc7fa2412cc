/*
 * Data source that lists report requests and updates one, reporting success as bool.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public interface IReportRequestProvider
    {
        IEnumerable<ReportRequests> Select();
        bool Update(ReportRequests report);
    }
}
