/*
 * Reads detection-unit status history within a time window as plain SQL, returning GUID, status
 * time and status id rows mapped to DataLakeDiagnosticStatusDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System;
    using System.Data;

    public class DetectionUnitSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public DetectionUnitSelectFrom(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        protected override string GetExecuteQuery()
        {

            // From and To are passed as DateTime parameters rather than written into the SQL text,
            // and the query below refers to them by name.
            this.link.AddParameter("@fromClause", this.From, SqlDbType.DateTime);
            this.link.AddParameter("@toClause", this.To, SqlDbType.DateTime);

            // The window excludes From and includes To. With From 10:00 and To 10:05, a status at
            // 10:00 is skipped and one at 10:05 is kept, so back-to-back windows never return a
            // row twice. Units flagged Deleted are left out.
            return $@"
	            SELECT
                    du.GUID
                    , dus.StatusTime 
                    , dus.DetectionUnitStatusID AS StatusID
                FROM DetectionUnits du 
                JOIN D_DetectionUnitStatus dus ON du.DetectionUnitID = dus.DetectionUnitID AND dus.StatusTime > @fromClause AND dus.StatusTime <= @toClause
                WHERE du.Deleted = 0
            ";
        }
    }
}
