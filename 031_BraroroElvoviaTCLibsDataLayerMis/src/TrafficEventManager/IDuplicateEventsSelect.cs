/*
 * Lets DuplicateEventsProvider set the distance limit before it runs the duplicate-events select.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

    public interface IDuplicateEventsSelect : Braroro.Elvovia.TC.Libs.DataAccess.IQuery<DuplicateEventsDataModel>
    {
        int MaxDistanceMeters { get; set; }
    }
}
