/*
 * Data source returning the parameter values stored for one report request id.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public interface IReportRequestParameterValueProvider
    {
        IEnumerable<ReportRequestParameterValue> Select(int reportRequestID);

    }
}
