/*
 * Row shape for template parameters: one key/value pair tagged with its template id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class TemplateParameterDto
    {
        public string ParameterKey { get; set; }

        public string ParameterValue { get; set; }

        public int TemplateId { get; set; }
    }
}
