/*
 * Serializable pairing of a detection unit's string id with a list of integer logical node ids.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation
{
    [Serializable]
    public class DetectionUnitLogicalNode
    {
        public String DetectionUnitUid { get; set; }
        public List<Int32> LogicalNodes { get; set; }
    }
}
