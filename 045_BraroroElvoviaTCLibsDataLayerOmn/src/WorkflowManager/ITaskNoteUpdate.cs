using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Command that saves the note of a task instance.
    /// </summary>
    public interface ITaskNoteUpdate : ICommand<TaskNoteUpdateDto>
    {
    }
}
