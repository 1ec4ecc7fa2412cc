/*
 * Increments send counts through a stored procedure in the Omnia database. The command's instance
 * ids are passed as a one-column structured table parameter.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    class IncrementSendCountCmdHandler : CommandBase<IncrementSendCountCmd>
    {
        public IncrementSendCountCmdHandler(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(IncrementSendCountCmd dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            // Instances must be non-null for this loop to run; each id becomes one row, so {3, 7}
            // gives two rows, and an empty set gives an empty table.
            foreach (var item in dto.Instances)
            {
                dt.Rows.Add(item);
            }
            link.AddParameter("@instances", dt, ParameterDirection.Input, SqlDbType.Structured);

            return "dbo.NM_IncremenSendCount";
        }
    }
}
