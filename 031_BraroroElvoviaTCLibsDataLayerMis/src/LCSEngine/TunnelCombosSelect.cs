/*
 * Reads the tunnel scenario combinations from the Mistic database through a parameterless stored
 * procedure. Each row is mapped to TunnelCombos, and LCSEngineProvider.SelectTunnelCombos
 * materializes the result as a list.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Scenario combinations of the tunnels.
    /// </summary>
    public class TunnelCombosSelect : QueryBase<TunnelCombos>
    {
        public TunnelCombosSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // With no parameters, every call asks for the same full result.
            link.CommandType = CommandType.StoredProcedure;

            return "dbo.LCSEngine_TunnelCombosSelect";
        }
    }
}
