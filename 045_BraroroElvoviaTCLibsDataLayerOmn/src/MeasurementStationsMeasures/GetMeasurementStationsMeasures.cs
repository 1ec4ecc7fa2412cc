/*
 * Reads measurement data for one station over a time window by calling a stored procedure in the
 * Omnia database. The constructor fixes the database and command type on the link. GetExecuteQuery
 * checks the filter properties, adds them as typed parameters and returns the procedure name, so
 * the properties must be set before the query runs.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures
{
    public class GetMeasurementStationsMeasures : QueryBase<MeasurementDataDto>
    {
        public int MeasurementStationId { get; set; }
        public DateTime FromTime { get; set; }
        public DateTime ToTime { get; set; }

        public GetMeasurementStationsMeasures(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // These checks throw ArgumentNullException before the link settings below can
            // dereference a null link.
            if (link == null)
                throw new ArgumentNullException(nameof(link), "⚠️ SQL Server Link cannot be null.");

            if (mapper == null)
                throw new ArgumentNullException(nameof(mapper), "⚠️ Mapper Resolver cannot be null.");

            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery()
        {
            // Validation runs before any parameter is added, so a bad filter leaves the link
            // without these parameters; an ID of 0 or below fails.
            if (MeasurementStationId <= 0)
                throw new ArgumentException("Invalid measurement station ID", nameof(MeasurementStationId));

            // The window must be non-empty: equal FromTime and ToTime also throw.
            if (FromTime >= ToTime)
                throw new ArgumentException("FromTime must be earlier than ToTime");

            link.AddParameter("@measurementStationId", MeasurementStationId, SqlDbType.Int);
            link.AddParameter("@fromTime", FromTime, SqlDbType.DateTime);
            link.AddParameter("@toTime", ToTime, SqlDbType.DateTime);

        
            return "dbo.GetMeasurementStationsMeasures";
           
    }
}
}
