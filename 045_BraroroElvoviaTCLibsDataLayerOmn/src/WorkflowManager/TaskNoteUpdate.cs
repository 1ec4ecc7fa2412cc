/*
 * Sends a task instance id and a note to the note-update stored procedure on the Omnia database.
 * Its input class, TaskNoteUpdateDto, is declared in the same file below the command.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;
    public class TaskNoteUpdate : CommandBase<TaskNoteUpdateDto>, ITaskNoteUpdate
    {
        public TaskNoteUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(TaskNoteUpdateDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("@TaskInstanceId", dto.TaskInstanceId);
            // Note is forwarded as given, so a null note reaches the link unchanged.
            link.AddParameter("@Note", dto.Note);

            return "dbo.WM_TaskNoteUpdate";
        }
    }

    public class TaskNoteUpdateDto
    {
        public int TaskInstanceId { get; set; }

        public string Note { get; set; }
    }
}
