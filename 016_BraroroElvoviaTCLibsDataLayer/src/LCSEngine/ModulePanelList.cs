/*
 * Holds a panel and module pair with an image tag. Value equality over all three fields lets equal
 * entries collapse in sets and as dictionary keys.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class ModulePanelList
    {
        #region Interface

        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as ModulePanelList;
            // Null or an object of another type compares unequal. ImgTag is compared with string
            // ==, which is ordinal and case-sensitive.
            return other != null &&
                   PanelId == other.PanelId &&
                   ModuleId == other.ModuleId &&
                   ImgTag == other.ImgTag;
        }

        public override int GetHashCode()
        {
            var hashCode = 706283412;
            hashCode = hashCode * -1521134295 + PanelId.GetHashCode();
            hashCode = hashCode * -1521134295 + ModuleId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ImgTag);
            return hashCode;
        }

        #endregion
    }
}
