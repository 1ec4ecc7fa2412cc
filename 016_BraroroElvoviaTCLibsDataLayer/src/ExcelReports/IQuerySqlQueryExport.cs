/*
 * ExecuteFreeQuery receives an action that configures an IQuerySqlQueryExport and returns data
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
   public interface IQuerySqlQueryExport
    {
        IEnumerable<DataRow> ExecuteFreeQuery(Action<IQuerySqlQueryExport> setProperties);
    }
}
