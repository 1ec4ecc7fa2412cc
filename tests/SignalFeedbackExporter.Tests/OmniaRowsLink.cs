using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.SqlServerClient;

namespace SignalFeedbackExporter.Tests
{
    /// <summary>
    /// The SQL Server link of the Omnia provider (045), answering its three queries with the rows the
    /// Omnia database would return (no SQL Server here): controller 513 has GUID C-513 and signal
    /// groups 1 and 3; colours 1 RED, 2 GREEN, 3 YELLOW.
    /// </summary>
    public class OmniaRowsLink : DatabaseLink
    {
        public OmniaRowsLink(ICrypter security, IDatabaseConfig config, IMapperResolver mapper)
            : base(security, config, mapper)
        {
        }

        public override DataTable ExecuteQuery(string query, bool prepare)
        {
            if (query.Contains("from Controllers where ControllerID = 513"))
            {
                return Table(new[] { "Guid" }, new object[] { "C-513" });
            }

            if (query.Contains("from SignalGroupColorList"))
            {
                return Table(new[] { "SignalGroupColorID", "Name" }, new object[] { 1L, "RED" }, new object[] { 2L, "GREEN" }, new object[] { 3L, "YELLOW" });
            }

            if (query.Contains("from Controllers c"))
            {
                return Table(new[] { "ControllerGuid", "ProgressId" }, new object[] { "C-513", 1 }, new object[] { "C-513", 3 });
            }

            return new DataTable();
        }

        private static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], rows[0][i].GetType());
            }

            foreach (var row in rows)
            {
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
