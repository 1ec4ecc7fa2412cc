/*
 * Offers parking house statuses through ISelectFrom, with From and To bounds on Omnia, typed for
 * DataLakeDiagnosticStatusDto rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class ParkingHouseSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public ParkingHouseSelectFrom(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        /// <summary>
        /// Every call throws NotSupportedException, so no query is built and the From and To values
        /// never reach the database from here.
        /// </summary>
        protected override string GetExecuteQuery() => throw new NotSupportedException();
    }
}
