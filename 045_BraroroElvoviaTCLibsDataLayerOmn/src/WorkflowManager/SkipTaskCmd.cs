/*
 * Calls the skip-task stored procedure on the Omnia database for one task instance and passes its
 * id and note.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class SkipTaskCmd : CommandBase<SkipTaskDto>
    {
        public SkipTaskCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SkipTaskDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("@taskInstanceId", dto.TaskInstanceId);
            // The note is forwarded as given, so a null or empty string reaches the link
            // unchanged.
            link.AddParameter("@note", dto.Note);

            return "dbo.WM_SkipTask";
        }
    }
}
