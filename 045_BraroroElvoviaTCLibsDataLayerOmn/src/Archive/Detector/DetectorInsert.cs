/*
 * Sends a detector's fields, its inherited device fields and its parameter table to the Omnia
 * detector insert-or-update procedure, then returns the procedure name for CommandBase to run. It
 * shares the procedure and the parameter list with DetectorUpdate. The only difference is that
 * @GUID is always null here, whereas DetectorUpdate passes the DTO's GUID.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class DetectorInsert : CommandBase<DetectorDto>, IInsertCommand<DetectorDto>
    {
        public DetectorInsert(ISqlServerLink link)
            : base(link)
        {
            // Stored procedure mode makes the returned string a procedure name, not SQL text.
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(DetectorDto dto)
        {
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);
            link.AddParameter("@MaintenanceCode", dto.MaintenanceCode, SqlDbType.NVarChar, 50);
            link.AddParameter("@MeasurementStationID", dto.MeasurementStationId, SqlDbType.Int);
            link.AddParameter("@DetectionUnitID", dto.DetectionUnitId, SqlDbType.Int);
            link.AddParameter("@ParkingHouseID", dto.ParkingHouseId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            link.AddParameter("@TypeID", dto.DeviceTypeId, SqlDbType.Int);
            link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
            // Unlike the detection unit command, this one also sends area and time resolution;
            // DetectorSelect reads TimeResolution back from the TM_DetectorParameters join.
            link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
            link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
            link.AddParameter("@TimeResolution", dto.TimeResolution, SqlDbType.Int);
            // A null GUID is passed whatever the DTO holds.
            link.AddParameter("@GUID", null, SqlDbType.NVarChar, 255);
            // The device parameter rows from ToDeviceParameter go under the type name
            // AssetParameter, with DeviceParameterDto as the element type.
            link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));

            return "[dbo].[ASM_InsertOrUpdateDetector]";
        }
    }
}
