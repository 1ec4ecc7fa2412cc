/*
 * Inserts a temporary device-area request through the InsertTemporaryDeviceArea stored procedure.
 * The scalar request fields are bound as parameters and the device list as one table-valued
 * parameter.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    internal class TempDeviceAreaCmd : CommandBase<TempDeviceAreaDto>
    {
        public TempDeviceAreaCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(TempDeviceAreaDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@RequestId", dto.RequestId);
            link.AddParameter("@RequestingUserId", dto.RequestingUserId);
            link.AddParameter("@RequestTimestamp", dto.RequestTimestamp);
            link.AddParameter("@ExpirationTime", dto.ExpirationTime);
            link.AddParameter("@ResponseTimestamp", dto.ResponseTimestamp);
            link.AddParameter("@RequestStatusId", dto.RequestStatusId);
            link.AddParameter("@Note", dto.Note);
            link.AddParameter("@UserId", dto.UserId);
            // Rows.Add assigns values by position, so the column order AreaId, DeviceId,
            // ObjectTypeId must match the order of the values added to each row below.
            var dataTable = new DataTable();
            dataTable.Columns.Add("AreaId", typeof(int));
            dataTable.Columns.Add("DeviceId", typeof(int));
            dataTable.Columns.Add("ObjectTypeId", typeof(int));
            // A null or empty Devices list still sends the table, only with no rows, so the
            // procedure always receives @AreaDevices.
            if (dto.Devices?.Count > 0) 
            {
                foreach ( var device in dto.Devices )
                {
                    dataTable.Rows.Add(device.AreaId, device.DeviceId, device.ObjectTypeId);
                }
            }

            link.AddParameter("@AreaDevices", dataTable);
            // The returned name is the command text; it runs as a stored procedure because of the
            // CommandType set above.
            return "InsertTemporaryDeviceArea";
        }
    }
}
