/*
 * Builds the insert statement for an LPR unit in the Omnia database. It fills the shared base
 * insert query's field and value placeholders with five columns, then registers a typed parameter
 * for each one on the link.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitInsert : CommandBase<LprUnitDto>, IInsertCommand<LprUnitDto>
    {
        public LprUnitInsert(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods

        protected override string GetExecuteQuery(LprUnitDto dto)
        {
            // The field list and the value list must stay in the same order and count. GuiID pairs
            // with @GuiID, and so on down to DisabledDiagnosticStatusValidation. Any column added
            // to one list needs a matching entry in the other and an AddParameter call.
            var query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.LprUnit, this.link).
                 Replace("***Device fields***",
                    @"
                            ,[GuiID]
                            ,[IP]
                            ,[Url]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").
                 Replace("***Device values***",
                    @"
                            , @GuiID
                            , @IP
                            , @Url
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");

            // The text parameters are declared as NVarChar with fixed sizes: 255 for GuiID, 40 for
            // IP and 400 for Url.
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            // The timeout and diagnostic flag come from nullable properties and go in as Int and
            // Bit.
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            return query;

        }
        #endregion Protected Methods
    }
}
