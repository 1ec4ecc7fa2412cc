/*
 * Serves as the camera entry among the time-windowed status readers, built on the Omnia database
 * and resolved under the "Camera" key as an ISelectFrom of DataLakeDiagnosticStatusDto. It exposes
 * From and To for callers to set before running it.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System;

    public class CameraSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public CameraSelectFrom(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        protected override string GetExecuteQuery() => throw new NotSupportedException();
    }
}
