/*
 * Builds the environment sensor insert from the shared base insert in Commons. It fills the field
 * and value placeholders with the two settings and appends a TM_EnvironmentSensorParameters row
 * for the new device.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorInsert: CommandBase<EnvironmentSensorDto>, IInsertCommand<EnvironmentSensorDto>
    {
        public EnvironmentSensorInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(EnvironmentSensorDto dto)
        {
            var result = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.EnvironmentSensor, link);

            // Both values are nullable and are bound as Int and Bit, after the base query has
            // bound its own parameters.
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, System.Data.SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, System.Data.SqlDbType.Bit);

            // The field list and the value list must stay in the same order, because they fill a
            // matching column list and VALUES list. The appended row uses @deviceID from the base
            // query and a fixed TimeResolution of 300.
            return result.Replace("***Device fields***", @"
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***", @"
                            ,@CommunicationsTimeout
                            ,@DisabledDiagnosticStatusValidation
                            ") +
            $@"
                INSERT INTO TM_EnvironmentSensorParameters
                           ([EnvironmentSensorID]
                           ,[TimeResolution]
                            )
                     VALUES
                           (@deviceID
                           ,300
                    )
            ";

        }
    }
}
