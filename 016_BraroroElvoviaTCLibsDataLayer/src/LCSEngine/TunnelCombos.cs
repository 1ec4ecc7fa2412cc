/*
 * Row linking a tunnel combo id to its next combo, a scenario number and the tunnel GUID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class TunnelCombos
    {
        #region Interface

        public int TunnelComboId { get; set; }
        public int NextComboId { get; set; }
        public int TunnelScenario { get; set; }
        public Guid TunnelGUID { get; set; }

        #endregion

    }
}
