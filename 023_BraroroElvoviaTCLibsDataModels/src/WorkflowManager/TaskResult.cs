/*
 * One result option of a task, linked by TaskId, with an OrderResult number and a description.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class TaskResult
    {
        public int TaskResultId { get; set; }

        public int TaskId { get; set; }

        public int OrderResult { get; set; }

        public string Description { get; set; }
    }
}
