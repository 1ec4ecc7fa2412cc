/*
 * Links an action set to a strategy and service level, keeping the strategy parameters as a JSON
 * string.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Kpi
{
    public class ResponsePlanStrategyInfo
    {
        public Int32 Id { get; set; }
        public Int32 ActionSetId { get; set; }
        public Int32 StrategyId { get; set; }
        public Int32 ServiceLevelId { get; set; }
        public String JsonParameters { get; set; }
    }
}
