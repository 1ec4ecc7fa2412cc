/*
 * Builds the update statement for an environment sensor in the Omnia database. It fills the shared
 * base update query with two sensor columns and registers the values for those columns on the
 * link.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorUpdate : CommandBase<EnvironmentSensorDto>, IUpdateCommand<EnvironmentSensorDto>
    {
        public EnvironmentSensorUpdate(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }
        #region Protected Methods

        protected override string GetExecuteQuery(EnvironmentSensorDto dto)
        {
            // Every @name used in this SQL must match a name passed to AddParameter below;
            // otherwise the statement refers to an undefined parameter.
            var query = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.EnvironmentSensor, this.link).
                   Replace("***Device fields***",
                       @"
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");

            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            // The bool value goes in as Bit and the timeout goes in as Int.
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            return query;

        }
        #endregion Protected Methods
    }
}
