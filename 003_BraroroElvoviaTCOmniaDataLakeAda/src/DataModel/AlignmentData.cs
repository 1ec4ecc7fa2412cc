using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// The inventory record of one asset, sent by TaskAlignment.
    /// </summary>
    public class AlignmentData : IData
    {
        public string GUID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Model { get; set; }
        public GeoInfoData GeoInfo { get; set; }
        public string LastUpdateTimeUTC { get; set; }
        public List<ChildObjectData> ChildObjects { get; set; }
        public List<SupportedCommand> SupportedCommands { get; set; }

        /// <summary>
        /// Two records are equal when they would be sent as the same JSON, so TaskAlignment sends
        /// again only what changed.
        /// </summary>
        public override bool Equals(object obj) => obj is AlignmentData other && JsonConvert.SerializeObject(this) == JsonConvert.SerializeObject(other);

        public override int GetHashCode() => JsonConvert.SerializeObject(this).GetHashCode();
    }
}
