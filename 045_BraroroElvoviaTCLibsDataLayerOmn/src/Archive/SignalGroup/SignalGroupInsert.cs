/*
 * Inserts a signal group by calling the same insert-or-update stored procedure that
 * SignalGroupUpdate uses. It sends the signal group fields, the base device fields and the dto's
 * device parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    public class SignalGroupInsert : CommandBase<SignalGroupDto>, IInsertCommand<SignalGroupDto>
    {
        public SignalGroupInsert(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
            // This setting is needed so the returned name is executed as a procedure.
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery(SignalGroupDto dto)
        {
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
            // Unlike the update command, this command always sends the GUID as null.
            link.AddParameter("@GUID", null, SqlDbType.NVarChar, 255);
            // The device parameters from ToDeviceParameter go in as a table-valued parameter of
            // type AssetParameter, shaped by DeviceParameterDto.
            link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));

            return @"[dbo].[ASM_InsertOrUpdateSignalGroup]";
        }
    }
}
