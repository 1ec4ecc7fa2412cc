/*
 * Gives licence plate detector statuses the ISelectFrom shape, with From and To bounds and the
 * Omnia database, typed for DataLakeDiagnosticStatusDto rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class LicencePlateDetectorSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public LicencePlateDetectorSelectFrom(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        /// <summary>
        /// Throws NotSupportedException on every call, so no query text is produced and From and To
        /// are not read in this class.
        /// </summary>
        protected override string GetExecuteQuery() => throw new NotSupportedException();
    }
}
