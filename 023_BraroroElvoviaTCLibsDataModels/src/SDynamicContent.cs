/*
 * Plain record of an id, a dynamic value and a left/comparison/right condition with its
 * conditional content, all strings except the id.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    public class SDynamicContent
    {
        public long Id { get; set; }

        public string DynamicValue { get; set; }

        public string LeftConditional { get; set; }

        public string Comparison { get; set; }

        public string RightConditional { get; set; }

        public string DynamicConditionalContent { get; set; }
    }
}
