/*
 * Record of a tag seen at a time, with a list of logical node ids and a separate LogicalNodesKey
 * string that this class does not derive from the list.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    public class VehicleTag
    {
        public string Uid { get; set; }

        public string Tag { get; set; }

        public DateTime Timestamp { get; set; }

        public System.Collections.Generic.List<int> LogicalNodes { get; set; }

        public string LogicalNodesKey { get; set; }
    }
}
