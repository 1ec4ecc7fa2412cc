/*
 * Per-panel row of optional speed limits, maximum displayable and close, with an optional module
 * id.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class LCSDisplayableLimitSpeed
    {
        #region Interface
        
        public Guid PanelGuid { get; set; }
        public int? MaxDisplayableLimitSpeed { get; set; }
        public int? CloseLimitSpeed { get; set; }
        public long? ModuleId { get; set; }

        #endregion
    }
}
