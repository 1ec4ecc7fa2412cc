/*
 * Report request handling: list new requests, read a request's parameter values, fetch the
 * report's data rows and columns, and update the request, returning a success flag.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
	public interface IReportRequestAgent
	{
		IEnumerable<ReportRequests> SelectNewRequests();

		IEnumerable<ReportRequestParameterValue> SelectRequestParameterValues(int reportRequestID);

		IEnumerable<DataRow> GetDataFromAutomaticQuery(ReportRequests report);

		IEnumerable<ReportColumn> GetReportColumns(int reportID);

		bool Update(ReportRequests report);
	}
}
