/*
 * Reads traffic detector status rows in a time window from Omnia using inline SQL, keeping only
 * detectors whose Deleted flag is 0.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TrafficDetectorSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        public TrafficDetectorSelectFrom(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        protected override string GetExecuteQuery()
        {
            // Sent as SqlDbType.DateTime, so sub-millisecond parts of From and To are rounded to
            // datetime's 1/300-second steps.
            link.AddParameter("@fromClause", From, SqlDbType.DateTime);
            link.AddParameter("@toClause", To, SqlDbType.DateTime);
            // The window excludes From and includes To. For 10:00 to 11:00, a 10:00 row is skipped
            // and an 11:00 row kept, so adjacent windows never return the same row.
            return $@"
	            SELECT 
	                d.GUID
	                , ds.StatusTime 
	                , ds.DetectorStatusID AS StatusID
                FROM Detectors d 
                JOIN D_DetectorStatus ds on d.DetectorID = ds.DetectorID AND ds.StatusTime > @fromClause AND ds.StatusTime <= @toClause
                WHERE d.Deleted = 0
            ";
        }
    }
}
