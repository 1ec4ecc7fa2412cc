/*
 * Records a user action by calling a logging stored procedure on the Omnia database and passes the
 * action's key/value parameters as a numbered table-valued parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class LogUserAction : CommandBase<UserActivityLogDTO>
    {
        public LogUserAction(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(UserActivityLogDTO dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            var tbl = new DataTable();
            // These columns are added without a type, so they default to string and every row
            // value is stored as text.
            tbl.Columns.Add("id");
            tbl.Columns.Add("ParameterKey");
            tbl.Columns.Add("ParameterValue");
            // Ids start at 1 and follow enumeration order, so three parameters become rows 1, 2
            // and 3; a null Parameters collection makes the loop throw.
            int i = 1;
            foreach (var p in dto.Parameters)
            {
                var row = tbl.NewRow();
                row["id"] = i;
                row["ParameterKey"] = p.Key;
                row["ParameterValue"] = p.Value;
                tbl.Rows.Add(row);
                i++;
            }
            link.AddParameter("@userID", dto.UserId);
            link.AddParameter("@functionCode", dto.FunctionCode);
            link.AddParameter("@actionType", dto.ActionType);
            link.AddParameter("@actionName", dto.ActionName);
            link.AddParameter("@parameters", tbl, ParameterDirection.Input, SqlDbType.Structured);

            return "dbo.LB_LogUserAction";
        }
    }
}
