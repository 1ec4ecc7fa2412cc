/*
 * Has the same signature as IEventsClearAgent: one clear call whose outcome comes back as a
 * sequence of EventsClearResultDataModel records.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface IEventsClearProvider
    {
        IEnumerable<EventsClearResultDataModel> Clear();
    }
}
