/*
 * Pairs a panel and a module with an image tag string.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.LaneManagement
{
    public class LM_ModuleTag
    {
        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }
    }
}
