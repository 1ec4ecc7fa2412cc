/*
 * Updates a signal group through the ASM_InsertOrUpdateSignalGroup stored procedure. It sends the
 * signal group fields, the base device fields, the dto's GUID and its device parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    public class SignalGroupUpdate : CommandBase<SignalGroupDto>, IUpdateCommand<SignalGroupDto>
    {
        public SignalGroupUpdate(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(SignalGroupDto dto)
        {
            // The signal-group-specific values are added first, then the base device fields.
            // MaintenanceCode is limited to 50 characters rather than 255.
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);
            link.AddParameter("@MaintenanceCode", dto.MaintenanceCode, SqlDbType.NVarChar, 50);
            link.AddParameter("@ObjectPriorityID", dto.ObjectPriorityId, SqlDbType.Int);

            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            link.AddParameter("@TypeID", dto.DeviceTypeId, SqlDbType.Int);
            link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
            // Unlike the insert command, this command passes the dto's own GUID.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            // The device parameters go in as a table-valued parameter of type AssetParameter,
            // shaped by DeviceParameterDto.
            link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));

            return @"[dbo].[ASM_InsertOrUpdateSignalGroup]";
        }
    }
}
