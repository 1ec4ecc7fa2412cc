namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An operative status telegram is used for publishing the current status of a unit.
    /// </summary>
    [Serializable]
    public class OperativeStatus : IMessageParameters<Parameter>, IAssetUid
    {
        /// <summary>
        /// UID. Unique within each asset type.
        /// </summary>
        public string AssociatedAsset { get; set; }

        /// <summary>
        /// Time of the information.
        /// </summary>
        public DateTime StatusTime { get; set; }

        /// <summary>
        /// Bitmap based status information.<br/>
        /// 0x0001 = IT is online<br/>
        /// 0x0002 = FO enabled<br/>
        /// 0x0004 = always green enabled<br/>
        /// 0x0008 = PT cond. 1 fulfilled<br/>
        /// 0x0010 = PT cond. 2 fulfilled<br/>
        /// 0x0020 = Current bus in strategic density program<br/>
        /// 0x0040 = ITCS participant<br/>
        /// 0x0080 = RBC operative<br/>
        /// 0x0100 = Road bound traffic influencing<br/>
        /// 0x0200 = Released for maintenance<br/>
        /// 0x0400 = Failure approved by operation<br/>
        /// 0x0800 = Traffic emission calculation<br/>
        /// 0x1000 = Traffic Message Logging<br/>
        /// 0x2000 = Incident Automatics<br/>
        /// 0x4000 = Hardware error<br/>
        /// 0x8000 = Software error<br/>
        /// 0x00010000 = Road works detail<br/>
        /// 0x00020000 = Traffic emission calculation detail<br/>
        /// 0x00040000 = Incident management: Data communication port<br/>
        /// 0x00080000 = Incident management: Data processing unit<br/>
        /// 0x00100000 = Lamp defect lighting valuation<br/>
        /// 0x00200000 = Camera<br/>
        /// 0x00400000 = Other unit supervison<br/>
        /// 0x00600000 = No RH supervision
        /// </summary>
        public int StatusID { get; set; } = 0;

        /// <summary>
        /// Optional extra key/value data; null and empty lists compare equal through
        /// AreParametersEquals.
        /// </summary>
        public List<Parameter> Parameters { get; set; }

        /// <summary>
        /// Exposed explicitly so AssetUid is reached only through the interface.
        /// </summary>
        string IAssetUid.AssetUid => this.AssociatedAsset;
    }
}
