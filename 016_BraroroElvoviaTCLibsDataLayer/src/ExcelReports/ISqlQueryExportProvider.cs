/*
 * Data source returning the data rows for a given report request, as DataRow objects.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public interface ISqlQueryExportProvider
    {
        IEnumerable<DataRow> Select(ReportRequests report);
    }
}
