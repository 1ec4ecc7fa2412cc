/*
 * Reads controllers from the Omnia database. It takes the shared base select from Commons and
 * fills its "***Device fields***" placeholder with the controller's UI layout columns.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ControllerSelect : QueryBase<ControllerDto>
    {
        /// <summary>
        /// Passed to Commons.GetBaseSelectQuery when the query text is built, so it must be set
        /// before execution. It defaults to 0.
        /// </summary>
        public int ControllerId { get; set; }
        public ControllerSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
        protected override string GetExecuteQuery()
        {
            // The inserted text starts with a comma, so it extends a column list that the base
            // query begins before the placeholder. The base query must also define the UI alias
            // these columns use.
            return Commons.GetBaseSelectQuery(ControllerId, OmniaDeviceType.Controller)
                .Replace("***Device fields***", @"                            
                            ,UI.[JunctionX]
                            ,UI.[JunctionY]
                            ,UI.[JunctionSymbolID] AS JunctionSymbolId
                            ,UI.[SymbolWidth]
                            ,UI.[SymbolHeight]
                            ,UI.[JunctionSymbolRotation]
                            ,UI.[LabelX]
                            ,UI.[LabelY]
                            ,UI.[LabelVisible]
                            ");
        }
    }
}
