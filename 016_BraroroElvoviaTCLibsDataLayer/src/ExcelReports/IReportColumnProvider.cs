/*
 * Returns the column definitions of one report, identified by integer report id.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
	public interface IReportColumnProvider
	{
		IEnumerable<ReportColumn> Select(int reportID);
	}
}
