/*
 * PanelStatus wraps one Panel, which holds panel and layout ids plus a list of Status entries,
 * each pairing a module id with an image tag.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System.Collections.Generic;

    public class PanelStatus
    {
        public Panel Panel { get; set; }
    }

    public class Status
    {
        public int ModuleId { get; set; }

        public string ImgTag { get; set; }
    }

    public class Panel
    {
        public int PanelId { get; set; }

        public int LayoutId { get; set; }

        public List<Status> statuses { get; set; }
    }
}
