/*
 * Encodes region and intersection codes as 8 ASCII digits, four each, for the head of
 * PayloadWithTLC.
 */
using System;
using System.Text;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    [Serializable]
    public class TLCIdentifier
    {
        public int RegionCode { get; set; }
        public int IntersectionCode { get; set; }

        public byte[] ToByteArray()
        {
            string regionFormat = "0000" + this.RegionCode.ToString().Trim();
            string intersectionCodeFormat = "0000" + this.IntersectionCode.ToString().Trim();

            // Zero-padding then taking the last four characters gives region 7 and intersection
            // 12345 the text "00072345"; longer codes lose their leading digits.
            string id = regionFormat.Substring(regionFormat.Length - 4, 4) + intersectionCodeFormat.Substring(intersectionCodeFormat.Length - 4, 4);

            return System.Text.Encoding.ASCII.GetBytes(id);
        }
    }

}
