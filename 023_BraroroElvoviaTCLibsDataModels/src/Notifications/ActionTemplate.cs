/*
 * Pairs a template identifier with a nested ActionLink object and its own id.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class ActionTemplate
    {
        public int Id { get; set; }
        public int TemplateId { get; set; }
        public ActionLink Action { get; set; }
    }
}
