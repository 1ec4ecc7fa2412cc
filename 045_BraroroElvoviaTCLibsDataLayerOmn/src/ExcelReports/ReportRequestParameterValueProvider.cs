/*
 * Returns the parameter values stored for one report request. It sets the request ID on the
 * ReportRequestParameterValueSelect query, executes it, and maps each joined row into a
 * ReportRequestParameterValue data model.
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
    public class ReportRequestParameterValueProvider : IReportRequestParameterValueProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ReportRequestParameterValueDTO> queryCommand;
        private readonly IDependencyResolver dependency;

        public ReportRequestParameterValueProvider(IMapperResolver mapper, IQuery<ReportRequestParameterValueDTO> queryCommand, IDependencyResolver dependency)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }
        public IEnumerable<DataModels.ExcelReports.ReportRequestParameterValue> Select(int reportRequestID)
        {
            // The cast relies on IQuery<ReportRequestParameterValueDTO> being bound to
            // ReportRequestParameterValueSelect. Setting ReportRequestID through the lambda is
            // what filters the query. A request with no stored values gives an empty list.
            var result = mapper.Map< List<DataModels.ExcelReports.ReportRequestParameterValue>>(queryCommand.Execute(q => ((ReportRequestParameterValueSelect)q).ReportRequestID = reportRequestID));
            return result;

        }

    }
}
