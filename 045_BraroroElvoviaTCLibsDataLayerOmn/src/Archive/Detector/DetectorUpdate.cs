/*
 * Sends a detector's fields, its inherited device fields and its parameter table to the same Omnia
 * insert-or-update procedure that DetectorInsert uses, then returns its name for CommandBase to
 * run. Its parameter list matches DetectorInsert except that @GUID comes from the DTO, so the
 * procedure receives the existing detector's GUID. Any change to the procedure's parameters has to
 * be made in both classes.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class DetectorUpdate : CommandBase<DetectorDto>, IUpdateCommand<DetectorDto>
    {
        public DetectorUpdate(ISqlServerLink link)
            : base(link)
        {
            // Because the command type is set to stored procedure, the string returned below is
            // called as a procedure, not parsed as SQL.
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
            // Area and time resolution are sent here just as in DetectorInsert; DetectorSelect
            // reads TimeResolution back from TM_DetectorParameters.
            link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
            link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
            link.AddParameter("@TimeResolution", dto.TimeResolution, SqlDbType.Int);
            // The DTO's GUID is sent here, whereas DetectorInsert always sends null for it.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            // The device parameter rows from ToDeviceParameter go under the type name
            // AssetParameter, with DeviceParameterDto as the element type.
            link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));
            return "[dbo].[ASM_InsertOrUpdateDetector]";
        }
    }
}
