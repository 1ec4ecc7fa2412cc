/*
 * Holds one key and value pair belonging to the template given by TemplateId.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class TemplateParameterDto : INotificationDto
    {
        public string ParameterKey { get; set; }
        public string ParameterValue { get; set; }
        public int TemplateId { get; set; }
    }
}
