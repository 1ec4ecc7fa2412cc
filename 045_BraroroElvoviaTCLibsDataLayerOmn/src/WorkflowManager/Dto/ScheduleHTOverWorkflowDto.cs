/*
 * Workflow-specific schedule DTO with no extra members; it gives the workflow update command its
 * own type.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class ScheduleHTOverWorkflowDto : ScheduleHTOverDto
    {
    }
}
