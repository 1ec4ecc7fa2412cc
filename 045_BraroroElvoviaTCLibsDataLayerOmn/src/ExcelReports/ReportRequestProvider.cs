/*
 * Gives callers the queue of report requests. Select reads every status 1 request of a non-deleted
 * report as data models. Update maps a model back to a ReportRequestDTO and writes its status,
 * timing and progress fields through the update command.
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
    public class ReportRequestProvider : IReportRequestProvider
    {
        
        private readonly IMapperResolver mapper;
        private readonly IQuery<ReportRequestDTO> queryCommand;
        private readonly IUpdateCommand<ReportRequestDTO> updateCommand;
        private readonly IDependencyResolver dependency;

        public ReportRequestProvider(IMapperResolver mapper, IQuery<ReportRequestDTO> queryCommand, IUpdateCommand<ReportRequestDTO> updateCommand, IDependencyResolver dependency)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.updateCommand = updateCommand ?? throw new ArgumentNullException(nameof(updateCommand));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }

        /// <summary>
        /// No filter is set here, because ReportRequestSelect itself limits rows to status 1 and
        /// non-deleted reports.
        /// </summary>
        public IEnumerable<DataModels.ExcelReports.ReportRequests> Select()
        {
            return mapper.Map< List<DataModels.ExcelReports.ReportRequests>>(queryCommand.Execute());

        }

        /// <summary>
        /// Returns the update command's result. Only the fields listed in ReportRequestUpdate are
        /// stored, so changes to other properties of the model are not written.
        /// </summary>
        public bool Update(DataModels.ExcelReports.ReportRequests report)
        {
            return updateCommand.Execute(this.mapper.Map<ReportRequestDTO>(report));
        }



    }
}
