/*
 * Gets a detector's traffic measurement by calling the GetDetectorTrafficMeasurement stored
 * procedure. It passes the detector GUID, the measurement type and an interval in minutes as typed
 * parameters.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorTrafficMeasurementSelectByGuid : MeasurementSelectBase<DetectorTrafficMeasurementDto>
    {
        /// <summary>
        /// Switching the link to StoredProcedure means the string returned by GetExecuteQuery is
        /// run as a procedure name, not as SQL text.
        /// </summary>
        public DetectorTrafficMeasurementSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) =>
            link.CommandType = CommandType.StoredProcedure;

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // Parameters are added to the link on every call. The detector GUID and the type are
            // sent as NVarChar(50), so longer values could be cut to that size.
            link.AddParameter("@detectorGuid", Guid, SqlDbType.NVarChar, 50);
            link.AddParameter("@measurementType", Type, SqlDbType.NVarChar, 50);
            link.AddParameter("@intervalMinutes", IntervalMinutes, SqlDbType.Int);
            return $"[dbo].[GetDetectorTrafficMeasurement]";
        }
    }
}
