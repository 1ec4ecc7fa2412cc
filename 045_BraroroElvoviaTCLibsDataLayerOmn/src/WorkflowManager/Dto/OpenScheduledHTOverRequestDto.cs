/*
 * Carries the JSON text of one open scheduled HTOver request.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class OpenScheduledHTOverRequestDto
    {
        public string ScheduledHTOverRequestJSON { get; set; }
    }
}
