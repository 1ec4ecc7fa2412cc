/*
 * Recipient type lookup with only the shared id, name and description.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class RecipientTypeDto : GenericTypeDto
    {
    }
}
