/*
 * Declares a parameterless read returning a sequence of topology LogicalNode records.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface ILogicalNodeProvider
    {
        IEnumerable<LogicalNode> Select();
    }
}
