/*
 * Inserts or updates a controller through the ASM_InsertOrUpdateController stored procedure. One
 * class serves as both the insert and the update command, so only the procedure tells the two
 * cases apart. GetExecuteQuery adds every parameter and returns the procedure name, which the base
 * command runs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    using global::System.Data;

    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class ControllerInsertOrUpdate
        : CommandBase<ControllerDto>, IInsertCommand<ControllerDto>, IUpdateCommand<ControllerDto>
    {
        #region Constructors

        public ControllerInsertOrUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
            // Stored-procedure mode is set once in the constructor rather than on each call, so
            // every execution of this instance runs the returned name as a procedure.
            this.link.CommandType = CommandType.StoredProcedure;
        }

        #endregion

        #region CommandBase methods

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            this.link.AddParameter("@DeviceID", dto.Id, SqlDbType.Int);
            this.link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@RoadsideUnitID", dto.RoadsideUnitId, SqlDbType.Int);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            this.link.AddParameter("@IntersectionDescription", dto.IntersectionDescription ?? "", SqlDbType.NVarChar);
            this.link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
            this.link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
            this.link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
            // The DTO's device parameters go in as a single table-valued parameter of type
            // AssetParameter, shaped by DeviceParameterDto, so all of them reach the procedure in
            // one call.
            this.link.AddParameter("@AssetParameters", dto.ToDeviceParameter(), "AssetParameter", typeof(DeviceParameterDto));
            return "[ASM_InsertOrUpdateController]";
        }

        #endregion
    }
}
