/*
 * Holds one row of S_VMS_DYNAMIC_CONTENT as returned by SDynamicContentSelect, whose column
 * aliases match these property names.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent.dto
{
    /// <summary>
    /// SDynamicContent DTO.
    /// </summary>
    public class SDynamicContentDto
    {
        public long Id { get; set; }
        public string DynamicValue { get; set; }

        public string LeftConditional { get; set; }
        public string Comparison { get; set; }
        public string RightConditional { get; set; }

        public string DynamicConditionalContent { get; set; }
    }
}
