/*
 * Sub-situation type lookup; SituationTypeId ties each entry to its parent situation type.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class SubSituationTypeDto : GenericTypeDto
    {
        public int SituationTypeId { get; set; }
    }
}
