/*
 * Flat row tying a panel id and a module id to an image tag string, with no logic of its own.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System.ComponentModel.DataAnnotations.Schema;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement
{
    /// <summary>
    /// Represents a ImgTag of Module
    /// </summary>
    public class LM_ModuleTagDto
    {
        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }
    }
}
