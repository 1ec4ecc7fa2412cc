/*
 * One dependency link: TemplateTaskId paired with DependencyTemplateTaskId, so a task with several
 * dependencies needs several instances.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class TemplateTaskDependency
    {
        public int TemplateTaskId { get; set; }

        public int DependencyTemplateTaskId { get; set; }
    }
}
