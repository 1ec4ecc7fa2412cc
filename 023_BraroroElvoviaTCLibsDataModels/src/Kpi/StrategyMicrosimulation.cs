/*
 * Pairs a strategy id with a microsimulation id held as text.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Kpi
{
    public class StrategyMicrosimulation
    {
        public Int32 StrategyId { get; set; }
        public String MicrosimulationId { get; set; }
    }
}
