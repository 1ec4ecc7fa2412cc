/*
 * Data source contract for detection unit logical node associations, with one parameterless Select
 * and no writes.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation
{
    public interface IDetectionUnitLogicalNodeProvider
    {
        IEnumerable<DetectionUnitLogicalNode> Select();
    }
}
