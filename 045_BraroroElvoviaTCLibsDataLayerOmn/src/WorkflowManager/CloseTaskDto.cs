/*
 * Inputs for CloseTaskCmd; all three values are passed unchanged as procedure parameters.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class CloseTaskDto
    {
        public int TaskInstanceId { get; set; }
        public int ResultId { get; set; }
        public string Note { get; set; }
    }
}
