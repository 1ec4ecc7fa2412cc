/*
 * Declares one parameterless read of PathWithArcs records from topology.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface IPathWithArcsProvider
    {
        IEnumerable<PathWithArcs> Select();
    }
}
