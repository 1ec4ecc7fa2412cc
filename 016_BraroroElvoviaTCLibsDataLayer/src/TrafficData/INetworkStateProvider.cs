/*
 * Has the same signature as INetworkStateAgent: a read of NetworkState models selected by the
 * caller's integer live step code.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface INetworkStateProvider
    {
        IEnumerable<NetworkState> Select(int stepCodeLive);
    }
}
