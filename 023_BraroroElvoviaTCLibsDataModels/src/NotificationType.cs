/*
 * Categories of notification, implicitly numbered from Alarm at 0 to ServiceLevel at 3.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum NotificationType
    {
        Alarm,
        Event,
        ResponsePlan,
        ServiceLevel
    }
}
