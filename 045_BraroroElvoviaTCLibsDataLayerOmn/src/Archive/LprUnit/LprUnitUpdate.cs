/*
 * Builds the LPR unit update from the shared device update text, binding the five LPR fields and
 * adding a SET clause for each one.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitUpdate : CommandBase<LprUnitDto>, IUpdateCommand<LprUnitDto>
    {
        public LprUnitUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(LprUnitDto dto)
        {
            string query = QueryExtensions.GetBaseUpdateQuery(link, dto);

            // These sizes match those in LprUnitInsert. A null string or nullable value is passed
            // through as the parameter value.
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each clause is prefixed by a comma because it is appended after the base SET list at
            // the placeholder.
            return query
                .Replace(@"***Device fields***", @"
                    ,[GuiID] = @GuiID
                    ,[IP] = @IP
                    ,[Url] = @Url
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
