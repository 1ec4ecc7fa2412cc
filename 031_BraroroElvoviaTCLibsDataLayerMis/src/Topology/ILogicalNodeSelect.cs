/*
 * Query contract whose single Execute method returns LogicalNodeDto rows.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public interface ILogicalNodeSelect
    {
        IEnumerable<LogicalNodeDto> Execute();
    }
}
