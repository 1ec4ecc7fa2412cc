/*
 * Reads the value column of N_NetworkParameters in the Omnia database for one parameter name. It
 * is exposed through IConfiguratorSelect so the provider can set ParamName and run the query
 * without knowing the concrete type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    public class ConfiguratorSelectNetworkParameter : QueryBase<ConfiguratorDto>, IConfiguratorSelect
    {
        public ConfiguratorSelectNetworkParameter(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string ParamName { get; set; }

        /// <summary>
        /// The explicit implementation lets callers run the typed query through the untyped
        /// interface.
        /// </summary>
        IEnumerable IConfiguratorSelect.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            // Each single quote in ParamName is doubled before the name goes into the SQL text, so
            // a'b is sent as a''b and stays inside the literal.
            return base.GetExecuteQuery(@"
            SELECT 
                ParamValue [Parameter]
            FROM 
                N_NetworkParameters 
            WHERE  ParamName='{0}'
        ", ParamName?.Replace("'", "''"));
        }
    }
}
