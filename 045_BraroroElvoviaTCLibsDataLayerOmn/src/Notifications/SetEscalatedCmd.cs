/*
 * Marks a set of notification instances as escalated by passing their ids to the NM_SetEscalated
 * stored procedure as one table-valued parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    using System.Collections.Generic;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    internal class SetEscalatedCmd
    {
        public HashSet<int> Instances { get; set; }
    }

    internal class SetEscalatedCmdHandler : CommandBase<SetEscalatedCmd>
    {
        public SetEscalatedCmdHandler(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SetEscalatedCmd dto)
        {
            this.link.CommandType = System.Data.CommandType.StoredProcedure;

            // The one-column table carries one row per instance id, so the set {3, 8} becomes two
            // rows, and an empty set sends a table with no rows.
            var dt = new DataTable();
            dt.Columns.Add("value");

            foreach (int item in dto.Instances)
            {
                dt.Rows.Add(item);
            }

            this.link.AddParameter("@instances", dt, System.Data.ParameterDirection.Input, System.Data.SqlDbType.Structured);

            return @"dbo.NM_SetEscalated";
        }
    }
}
