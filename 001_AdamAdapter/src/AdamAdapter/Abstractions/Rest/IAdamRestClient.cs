/*
 * Declares a client that pushes an alarm collection under a guid and returns a list of objects.
 */
using AdamAdapter.Abstractions.Mappers;
using Omnia.Server.Controllers.V3;
using System.Collections.Generic;

namespace AdamAdapter.Abstractions.Rest
{
    public interface IAdamRestClient
    {
        bool PushAlarms(string guid, AlarmCollection alarms);

        IEnumerable<ObjectJson> GetObjectList();
    }
}
