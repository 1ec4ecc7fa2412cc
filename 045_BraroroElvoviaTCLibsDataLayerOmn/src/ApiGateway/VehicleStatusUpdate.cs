/*
 * Writes a vehicle status record by running the dbo.VehicleStatusInsert stored procedure in the
 * Omnia database with values from VehicleStatusUpdateDto. The base command calls GetExecuteQuery
 * with the DTO. That method switches the link to stored-procedure mode, adds the parameters and
 * returns the procedure name.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    using System;
    using System.Data;

    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class VehicleStatusUpdate : CommandBase<VehicleStatusUpdateDto>, IVehicleStatusUpdate
    {
        #region Constructors

        public VehicleStatusUpdate(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region CommandBase methods

        protected override string GetExecuteQuery(VehicleStatusUpdateDto dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;
            // The three required fields are non-nullable in the DTO, so they are passed as they
            // are, without a null check.
            this.link.AddParameter("@VehicleID", dto.VehicleID);
            this.link.AddParameter("@StatusTime", dto.StatusTime);
            this.link.AddParameter("@VehicleStatusID", dto.VehicleStatusID);
            // Each optional value is boxed, and a null becomes DBNull.Value, so the procedure gets
            // SQL NULL instead of a missing value. For example, a null Heading is sent as NULL.
            this.link.AddParameter("@LastUpdateTime", (object)dto.LastUpdateTime ?? DBNull.Value);
            this.link.AddParameter("@CurrentLongitude", (object)dto.CurrentLongitude ?? DBNull.Value);
            this.link.AddParameter("@CurrentLatitude", (object)dto.CurrentLatitude ?? DBNull.Value);
            this.link.AddParameter("@Heading", (object)dto.Heading ?? DBNull.Value);
            this.link.AddParameter("@CallEmergency", (object)dto.CallEmergency ?? DBNull.Value);
            this.link.AddParameter("@Authorized", (object)dto.Authorized ?? DBNull.Value);
            return "dbo.VehicleStatusInsert";
        }

        #endregion
    }

    /// <summary>
    /// Carries the values for one status row. The nullable members are the ones sent as NULL when
    /// unset.
    /// </summary>
    public class VehicleStatusUpdateDto
    {
        public int VehicleID { get; set; }
        public DateTime StatusTime { get; set; }
        public int VehicleStatusID { get; set; }
        public DateTime? LastUpdateTime { get; set; }
        public double? CurrentLongitude { get; set; }
        public double? CurrentLatitude { get; set; }
        public short? Heading { get; set; }
        public bool? CallEmergency { get; set; }
        public bool? Authorized { get; set; }
    }
}
