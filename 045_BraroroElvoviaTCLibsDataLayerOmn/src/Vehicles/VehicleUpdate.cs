/*
 * Saves one vehicle by calling a stored procedure in the Omnia database. GetExecuteQuery adds the
 * vehicle's fields as parameters on the shared link and returns the procedure name to execute.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
    /// <summary>
    /// Insert or update a vehicle.
    /// </summary>
    public class VehicleUpdate : CommandBase<VehicleDto>, IUpdateCommand<VehicleDto>
    {
        #region Construction and destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public VehicleUpdate(ISqlServerLink link) :
            base(link)
        {
            // The database and command type are set once on the link, so every execution through
            // this instance runs the named procedure rather than SQL text.
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Build SQL Command
        /// </summary>
        protected override string GetExecuteQuery(VehicleDto dto)
        {
            // Only these twelve fields are sent. Visible, Deleted, AreaID, GUID and the other DTO
            // members are not passed to the procedure.
            link.AddParameter("@VehicleID", dto.VehicleID, SqlDbType.Int);
            link.AddParameter("@SubSystemID", dto.SubSystemID, SqlDbType.Int);
            link.AddParameter("@Description", dto.Description, SqlDbType.VarChar);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.VarChar);
            link.AddParameter("@PlateNumber", dto.PlateNumber, SqlDbType.VarChar);
            link.AddParameter("@VehicleTypeID", dto.VehicleTypeID, SqlDbType.Int);
            link.AddParameter("@StatusTime", dto.StatusTime, SqlDbType.DateTime);
            link.AddParameter("@VehicleStatusID", dto.VehicleStatusID, SqlDbType.Int);
            link.AddParameter("@LastUpdateTime", dto.LastUpdateTime, SqlDbType.DateTime);
            // The coordinates can be null here, but a Vehicle without a position is mapped to 0
            // for both, so it reaches the procedure as longitude 0, latitude 0.
            link.AddParameter("@CurrentLongitude", dto.CurrentLongitude, SqlDbType.Real);
            link.AddParameter("@CurrentLatitude", dto.CurrentLatitude, SqlDbType.Real);
            link.AddParameter("@Heading", dto.Heading, SqlDbType.Int);

            return "[dbo].[InsertOrUpdateVehicle]";
        }

        #endregion
    }
}
