using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Class represents LPR unit selection operation.
    /// </summary>
    public class LprUnitSelect : QueryBase<LprUnitDto>
    {
        /// <summary>
        /// Gets or sets element id.
        /// </summary>
        public int LprUnitId { get; set; }

        /// <summary>
        /// <see cref="LprUnitSelect"/> ctor.
        /// </summary>
        /// <param name="link"><see cref="ISqlServerLink"/></param>
        public LprUnitSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Every command and query in this namespace targets the same database name on the
            // shared link.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets generated SQL query
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // The shared base query holds a placeholder that each device type fills with its own
            // columns; each entry starts with a comma because it is appended after the base column
            // list.
            return Commons.GetBaseSelectQuery(this.LprUnitId, OmniaDeviceType.LprUnit)
                .Replace("***Device fields***", @"
                            ,D.[GuiID] AS GuiId
                            ,D.[IP]
                            ,D.[Url]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
