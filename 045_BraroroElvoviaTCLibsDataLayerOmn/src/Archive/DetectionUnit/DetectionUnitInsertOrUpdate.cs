/*
 * Binds the detection unit fields, the inherited device fields and a parameter table to one stored
 * procedure in the Omnia database, then returns that procedure's name for CommandBase to run. The
 * class is typed as both the insert and the update command, so both paths send identical
 * parameters to the same procedure and the procedure itself must tell the two cases apart.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class DetectionUnitInsertOrUpdate : CommandBase<DetectionUnitDto>, IInsertCommand<DetectionUnitDto>, IUpdateCommand<DetectionUnitDto>
    {
        public DetectionUnitInsertOrUpdate(ISqlServerLink link)
            : base(link)
        {
            // Both settings are made in the constructor, before any call to GetExecuteQuery, so
            // the returned string is run as a procedure name rather than as SQL text.
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(DetectionUnitDto dto)
        {
            link.AddParameter("@ParameterID", dto.ParameterId, SqlDbType.Int);
            link.AddParameter("@ConnectionParams", dto.ConnectionParams, SqlDbType.NVarChar, 100);
            link.AddParameter("@CameraID", dto.CameraId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            link.AddParameter("@IntersectionID", dto.IntersectionId, SqlDbType.Int);
            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            link.AddParameter("@TypeID", dto.DeviceTypeId, SqlDbType.Int);
            link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
            link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
            link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
            // Unlike DetectorInsert, the DTO's own GUID is passed here.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            // The device parameter rows built by ToDeviceParameter go under the type name
            // AssetParameter, with DeviceParameterDto as the element type.
            link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));

            return "[dbo].[ASM_InsertOrUpdateDetectionUnit]";
        }
    }
}
