/*
 * Declares one read of NetworkState models, selected by an integer live step code that the caller
 * supplies.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface INetworkStateAgent
    {
        IEnumerable<NetworkState> Select(int stepCodeLive);
    }
}
