/*
 * Passes a From–To window to the Omnia procedure that returns traffic light controller statuses as
 * DataLakeDiagnosticControllerStatusDto rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TrafficLightControllerSelectFrom : QueryBase<DataLakeDiagnosticControllerStatusDto>, ISelectFrom<DataLakeDiagnosticControllerStatusDto>
    {
        public TrafficLightControllerSelectFrom(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
            // Set in the constructor, unlike most selects here, so GetExecuteQuery relies on
            // nothing else resetting the link's CommandType.
            link.CommandType = CommandType.StoredProcedure;
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        protected override string GetExecuteQuery()
        {
            // Both bounds are typed SqlDbType.DateTime, so their sub-millisecond parts are rounded
            // before they reach the procedure.
            link.AddParameter("@fromClause", From, SqlDbType.DateTime);
            link.AddParameter("@toClause", To, SqlDbType.DateTime);
            return "[dbo].[GetTrafficLightControllerSelectFrom]";
        }
    }
}
