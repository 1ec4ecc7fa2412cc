/*
 * Contract for a query whose Execute returns DetectionUnitLogicalNodeDto rows.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
    public interface IDetectionUnitLogicalNodeSelect
    {
        IEnumerable<DetectionUnitLogicalNodeDto> Execute();
    }
}
