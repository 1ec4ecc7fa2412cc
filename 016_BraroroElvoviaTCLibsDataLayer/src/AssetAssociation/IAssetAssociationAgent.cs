/*
 * Read-only access to detection unit and logical node associations through a single parameterless
 * query.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation
{
    public interface IAssetAssociationAgent
    {
        IEnumerable<DetectionUnitLogicalNode> SelectDetectionUnitLogicalNodes();
    }
}
