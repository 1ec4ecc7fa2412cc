/*
 * Defines the environment sensor time-range query on the Omnia database. The provider sets From
 * and To through dynamic binding before calling Execute.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class EnvironmentSensorSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public EnvironmentSensorSelectFrom(ISqlServerLink link, IMapperResolver mapper) : base((IDatabaseLink)link, mapper)
        {
            this.link.Database = nameof(Omnia);
        }

        /// <summary>
        /// The range bounds must be set on this instance before Execute; the provider assigns both
        /// on each call.
        /// </summary>
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        protected override string GetExecuteQuery() => throw new NotSupportedException();
    }
}
