/*
 * Loads the column definitions of one report. The ReportColumnSelect query is given the report ID
 * and run, and its DTO rows are mapped into a list of ReportColumn data models.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using System.Runtime.CompilerServices;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class ReportColumnProvider : IReportColumnProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ReportColumnDTO> queryCommand;
        private readonly IDependencyResolver dependency;

        public ReportColumnProvider(IMapperResolver mapper, IQuery<ReportColumnDTO> queryCommand, IDependencyResolver dependency)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }
        public IEnumerable<DataModels.ExcelReports.ReportColumn> Select(int reportID)
        {
            // The lambda casts the injected query to ReportColumnSelect and sets ReportID, which
            // is how the filter reaches the SQL parameter. The cast holds only while
            // IQuery<ReportColumnDTO> is bound to ReportColumnSelect. A report with no columns
            // yields an empty list.
            return mapper.Map< List<DataModels.ExcelReports.ReportColumn>>(queryCommand.Execute(q => ((ReportColumnSelect)q).ReportID = reportID));

        }

    }
}
