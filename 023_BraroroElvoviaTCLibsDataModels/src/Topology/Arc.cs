using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents a topological Arc
    /// </summary>
    [Serializable()]
    public class Arc : IAssetUid
    {
        /// <summary>
        /// Gets or sets the Arc Uid
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// Gets or sets the Arc external idenfier
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the Arc System's Uid
        /// </summary>
        public string SystemUid { get; set; }

        /// <summary>
        /// Gets or sets the arc code
        /// </summary>
        public uint Code { get; set; }

        /// <summary>
        /// Gets or sets the origin node
        /// </summary>
        public uint NodeA { get; set; }

        /// <summary>
        /// Gets or sets the destination node
        /// </summary>
        public uint NodeB { get; set; }

        /// <summary>
        /// Gets or sets the arc length (in meters)
        /// </summary>
        public float Length { get; set; }
        
        /// <summary>
        /// Gets the currend arc External Key
        /// </summary>
        public ArcExternalKey ExternalKey => new ArcExternalKey(ExternalId, SystemUid);

        /// <summary>
        /// The explicit interface implementation exposes Uid as the asset identifier only when the
        /// arc is accessed through IAssetUid.
        /// </summary>
        string IAssetUid.AssetUid => Uid;

        /// <summary>
        /// Converts to a textual representation
        /// </summary>
        /// <returns></returns>
        public override string ToString() => $"[{NodeA}]--{Code}->[{NodeB}]";
    }
}
