/*
 * GenericType subclass that adds no members of its own.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class SubSituationType : GenericType
    {
    }
}
