/*
 * Plain data holder for one alignment status record: a status time, a device type and integer
 * counts per category. Nothing checks that the counts agree with each other.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS
{
    public class EamsGisAlignmentStatusModel
    {
        public int AlignmentStatusId { set; get; }
        public DateTime StatusTime { set; get; }

        public string DeviceType { set; get; }
        public int TotalOmniaAssets { set; get; }
        public int TotalEamsGisAsset { set; get; }
        public int AssetToBeChecked { set; get; }
        public int GisOnly { set; get; }
        public int Linked { set; get; }
        public int Lost { set; get; }
        public int Mismatch { set; get; }
        public int MultiMatch { set; get; }
        public int RMCSSOnly { set; get; }
        /// <summary>
        /// Nullable, so a record can have no creation time, unlike the required StatusTime.
        /// </summary>
        public DateTime? CreatedAt { set; get; }
    }
}
