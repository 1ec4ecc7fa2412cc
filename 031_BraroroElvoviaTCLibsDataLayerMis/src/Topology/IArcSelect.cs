/*
 * Arc query contract with two methods, Execute and ExecuteYield, each returning ArcDto sequences.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public interface IArcSelect
    {
        IEnumerable<ArcDto> Execute();
        IEnumerable<ArcDto> ExecuteYield();
    }
}
