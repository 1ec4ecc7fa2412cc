using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Reads, for an asset type and period, the script that fills @tableSeverity (ObjectID,
    /// Severity), which the camera and controller selects join.
    /// </summary>
    internal class SeverityColorsSelect : QueryBase, ISeverityColorsSelect
    {
        public SeverityColorsSelect(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        public string Type { get; set; }

        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        /// <summary>
        /// The first column of the first row; empty when nothing is returned.
        /// </summary>
        string ISeverityColorsSelect.Execute()
        {
            var table = Execute();
            return table?.Rows.Count > 0 ? table.Rows[0][0] as string ?? string.Empty : string.Empty;
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@Type", Type, SqlDbType.NVarChar);
            link.AddParameter("@From", (object)From ?? DBNull.Value, SqlDbType.DateTime);
            link.AddParameter("@To", (object)To ?? DBNull.Value, SqlDbType.DateTime);
            return "dbo.DiagnosticGateway_GetSeverityColors";
        }
    }
}
