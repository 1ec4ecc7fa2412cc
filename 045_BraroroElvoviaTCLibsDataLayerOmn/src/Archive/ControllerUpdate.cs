/*
 * Builds the controller update from the shared base update in Commons. It adds RoadsideUnitID to
 * that update's SET list through the "***Device fields***" placeholder, then appends an update of
 * ControllerBaseParameters for the same controller.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ControllerUpdate: CommandBase<ControllerDto>, IUpdateCommand<ControllerDto>
    {
        public ControllerUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            // The link is handed to Commons, which can bind its own parameters. @deviceID is not
            // bound here, so the appended statement depends on the base query supplying it.
            string result = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.Controller, link);

            link.AddParameter("@RoadsideUnitID", dto.RoadsideUnitId, global::System.Data.SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, global::System.Data.SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, global::System.Data.SqlDbType.Bit);

            // ControllerBaseParameters is only updated here, never inserted. A controller with no
            // row in that table still has none afterward.
            return result.Replace("***Device fields***", @"
                    ,[RoadsideUnitID] = @RoadsideUnitID
                    ") +
            @$"
                UPDATE [ControllerBaseParameters]
                SET [CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                WHERE ControllerID = @deviceID
            ";
        }
    }
}
