/*
 * Query contract whose single Execute method returns NodeDto rows.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public interface INodeSelect
    {
        IEnumerable<NodeDto> Execute();
    }
}
