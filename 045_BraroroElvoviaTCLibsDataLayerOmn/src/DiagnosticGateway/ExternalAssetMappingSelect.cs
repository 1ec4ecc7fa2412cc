using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Reads, for an asset type, the script that fills #AssetData with the external mapping of each
    /// device (keyed by &lt;Type&gt;ID), which the camera and controller selects join.
    /// </summary>
    internal class ExternalAssetMappingSelect : QueryBase, IExternalAssetMappingSelect
    {
        public ExternalAssetMappingSelect(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        public string Type { get; set; }

        /// <summary>
        /// The first column of the first row; empty when the type has no mapping.
        /// </summary>
        string IExternalAssetMappingSelect.Execute()
        {
            var table = Execute();
            return table?.Rows.Count > 0 ? table.Rows[0][0] as string ?? string.Empty : string.Empty;
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@Type", Type, SqlDbType.NVarChar);
            return "dbo.DiagnosticGateway_GetExternalAssetMapping";
        }
    }
}
