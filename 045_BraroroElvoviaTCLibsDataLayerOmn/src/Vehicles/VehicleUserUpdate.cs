/*
 * Sets the user assigned to a vehicle through a stored procedure in the Omnia database,
 * identifying the vehicle by its external code rather than its numeric ID. GetExecuteQuery adds
 * the two parameters to the link and returns the procedure name.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
    /// <summary>
    /// Update the user assigned to a vehicle
    /// </summary>
    public class VehicleUserUpdate : CommandBase<VehicleUserDto>, IUpdateCommand<VehicleUserDto>
    {
        #region Construction and destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public VehicleUserUpdate(ISqlServerLink link) :
            base(link)
        {
            // As in VehicleUpdate, the link is fixed to the Omnia database and to stored-procedure
            // calls when the command is built.
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Build SQL Command
        /// </summary>
        protected override string GetExecuteQuery(VehicleUserDto dto)
        {
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.VarChar);
            link.AddParameter("@UserName", dto.UserName, SqlDbType.VarChar);

            return "[dbo].[UpdateVehicleUser]";
        }

        #endregion
    }
}
