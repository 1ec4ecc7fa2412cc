/*
 * Declares one parameterless read of topology Node records.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface INodeProvider
    {
        IEnumerable<Node> Select();
    }
}
