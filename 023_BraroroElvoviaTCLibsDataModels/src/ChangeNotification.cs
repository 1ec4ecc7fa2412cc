using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Change notification
    /// </summary>
    [DataContract, Serializable]
    public class ChangeNotification : IAssetUid
    {
        /// <summary>
        /// Asset the change refers to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }
        
        /// <summary>
        /// Type of the change
        /// </summary>
        [DataMember(IsRequired = false)]
        public ChangeNotificationType Type { get; set; }

        /// <summary>
        /// Exposes AssociatedAsset as the IAssetUid key.
        /// </summary>
        string IAssetUid.AssetUid => AssociatedAsset;
    }
}
