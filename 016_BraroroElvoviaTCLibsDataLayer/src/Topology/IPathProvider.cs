/*
 * Declares one parameterless read of topology Path records.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface IPathProvider
    {
        IEnumerable<Path> Select();
    }
}
