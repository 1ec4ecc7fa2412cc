/*
 * Declares one clearing operation that reports its outcome as a sequence of
 * EventsClearResultDataModel records, not as a single flag.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface IEventsClearAgent
    {
        IEnumerable<EventsClearResultDataModel> Clear();
    }
}
