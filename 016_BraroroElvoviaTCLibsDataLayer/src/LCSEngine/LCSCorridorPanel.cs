/*
 * Links a corridor to a panel, known by both numeric id and GUID, with its offset and toggle type.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class LCSCorridorPanel
    {
        #region Interface
        
        public long CorridorId { get; set; }
        public long PanelId { get; set; }
        public Guid PanelGuid { get; set; }
        public decimal Offset { get; set; }
        public string ToggleType { get; set; }

        #endregion
    }
}
