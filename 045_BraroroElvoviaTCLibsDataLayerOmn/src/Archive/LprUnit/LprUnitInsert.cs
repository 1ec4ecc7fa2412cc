/*
 * Builds the LPR unit insert from the shared device insert text. It adds five parameters to the
 * link and splices matching column and value lists into the two placeholders.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitInsert : CommandBase<LprUnitDto>, IInsertCommand<LprUnitDto>
    {
        public LprUnitInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(LprUnitDto dto)
        {
            string query = QueryExtensions.GetBaseInsertQuery(link, dto);

            // The NVarChar sizes 255, 40 and 400 set the parameter lengths for GuiID, IP and Url.
            // LprUnitUpdate uses the same sizes, so both must change together if a column width
            // changes.
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column list and the value list name the same five fields in the same order.
            // Reordering one without the other would put values into the wrong columns.
            return query
                    .Replace(@"***Device fields***", @"
                            ,[GuiID]
                            ,[IP]
                            ,[Url]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                    .Replace(@"***Device values***", @"
                            , @GuiID
                            , @IP
                            , @Url
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
