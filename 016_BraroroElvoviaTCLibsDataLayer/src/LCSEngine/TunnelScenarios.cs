/*
 * Row pairing a tunnel scenario id and tunnel GUID with its scenario number and
 * ScenarioInsertExtId value.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class TunnelScenarios
    {
        #region Interface

        public int TunnelScenarioId { get; set; }
        public Guid TunnelGUID { get; set; }
        public int TunnelScenario { get; set; }
        public int ScenarioInsertExtId { get; set; }

        #endregion

    }
}
