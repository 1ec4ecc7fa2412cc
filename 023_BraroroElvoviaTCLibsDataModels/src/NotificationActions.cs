/*
 * Actions on a notification, implicitly numbered Add 0, Update 1 and Remove 2.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum NotificationActions
    {
        Add,
        Update,
        Remove
    }
}
