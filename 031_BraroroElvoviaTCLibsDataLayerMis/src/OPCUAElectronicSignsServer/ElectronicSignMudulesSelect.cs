namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.OPCUAElectronicSignsServer
{
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    /// <summary>
    /// Represents the query for selection object ElectronicSignMudulesDTO.
    /// </summary>
    public class ElectronicSignMudulesSelect : QueryBase<ElectronicSignMudulesDTO>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectronicSignMudulesSelect"/> class.
        /// </summary>
        /// <param name="link">The SqlServer link.</param>
        /// <param name="mapper">The mapper resolver.</param>
        public ElectronicSignMudulesSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // The database and command type are fixed at construction, so the text from
            // GetExecuteQuery is run as a stored procedure name, not as SQL.
            this.link.Database = "Mistic";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        /// <inheritdoc/>
        protected override string GetExecuteQuery()
        {
            // The procedure takes no parameters here; none are added to the link.
            return "OP_GetPanelModuleList";
        }
    }
}
