using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Update command for variable message sign entities.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSignDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IUpdateCommand{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSignDto}" />
    public class VariableMessageSignUpdate : CommandBase<VariableMessageSignDto>, IUpdateCommand<VariableMessageSignDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableMessageSignUpdate"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public VariableMessageSignUpdate(ISqlServerLink link)
            : base(link)
        {
            // The link is switched to the Omnia database before any query is built, so every
            // statement from this command runs there.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Json value that should be inserted into data base when calling <see cref="O:CommandBase`1.Execute" /> or property if driver is streaming</returns>
        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            // The base update query is built first and adds the shared device parameters to this
            // same link. The parameters below join them, so the final statement can use all of
            // them.
            var query = Commons.GetBaseUpdateQuery(dto, Omnia.OmniaDeviceType.VariableMessageSign, this.link);
            this.link.AddParameter("@PanelWidth", dto.PanelWidth, SqlDbType.Int);
            this.link.AddParameter("@PanelHeight", dto.PanelHeight, SqlDbType.Int);
            this.link.AddParameter("@PanelURL", dto.PanelURL, SqlDbType.NVarChar, 250);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // The marker text must match the base query exactly, or Replace leaves it in the SQL.
            // Each line starts with a comma because it continues the SET list of the base query.
            return query.Replace("***Device fields***",
                    $@"
                    ,[PanelWidth] = @PanelWidth
                    ,[PanelHeight] = @PanelHeight
                    ,[PanelURL] = @PanelURL
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
